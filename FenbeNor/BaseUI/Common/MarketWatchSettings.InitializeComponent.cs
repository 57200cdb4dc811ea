/*
 * Builds the theme settings panel: theme picker with action buttons, color pickers, font rows and
 * a fixed three-column preview grid, all placed in nested layout groups.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenbeNor.Utilities;
using FenbeNor.VersionControler;
using FenbeNor.ObjectFactory;
using FenbeNor.CacheManager;
using FontStyle = System.Drawing.FontStyle;
using Dapfor.Net.Ui;

namespace FenbeNor.BaseUI.Common
{
    public partial class MarketWatchSettings : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Every BeginInit and SuspendLayout runs before any property is set, and the matching
        /// EndInit calls come after, so the nested layout is resolved once rather than after each
        /// change.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FenbeNor.BaseUI.Common.MarketWatchSettings));
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.chkDefault = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmdGridFontConfig = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.lblWarning = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.grdPreview = new FenbeNor.BaseControls.Controls.TxGrid();
            this.cmdHeaderFontConfig = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.clrDownTrendForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrUpTrendForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrDownTrendColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.cmdApply = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdSave = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.clrUpTrendColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.cmdRestoreDefault = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdClose = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.clrGridHighlightTextColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.cmdCancel = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.clrGridFirstColumnTextColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrGridFirstColumnColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrGridHighlightColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrGridForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrGridHeaderForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrGridLineColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrGridBackColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrHeaderBackColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.cmdDelete = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdEdit = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdAdd = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbTheme = new FenbeNor.BaseControls.Controls.TxThemesCombo();
            this.lcGrpMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcGrpThemeSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layTheme = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAdd = new DevExpress.XtraLayout.LayoutControlItem();
            this.layEdit = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDelete = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcGrpTheme = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layHeaderBackColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGridBackColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGridLineColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGridHeaderForeColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGridForeColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGridHighlightColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGridFirstColumnColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGridFirstColumnTextColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGridHighlightTextColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layUpTrendColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDownTrendColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDownTrendForeColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layUpTrendForeColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcGrpHeaderFont = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layHeaderFontName = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcHeadeFontBold = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem8 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcHeaderFontUnderline = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem9 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem10 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcHeaderFontItalic = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layHeaderFontSize = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layHeaderFontConfig = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lcGrpGridFontSettings = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layFontName = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem14 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layGridFontName = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layGridFontBold = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layGridFontItalic = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layGridFontUnderLine = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layGridFontSize = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem21 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layRestoreDefault = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySave = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.layClose = new DevExpress.XtraLayout.LayoutControlItem();
            this.layApply = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGrpPreview = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrDownTrendForeColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrUpTrendForeColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrDownTrendColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrUpTrendColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridHighlightTextColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridFirstColumnTextColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridFirstColumnColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridHighlightColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridForeColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridHeaderForeColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridLineColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrHeaderBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTheme.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpThemeSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpTheme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeaderBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridLineColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridHeaderForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridHighlightColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFirstColumnColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFirstColumnTextColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridHighlightTextColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUpTrendColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDownTrendColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDownTrendForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUpTrendForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpHeaderFont)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeaderFontName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcHeadeFontBold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcHeaderFontUnderline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcHeaderFontItalic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeaderFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeaderFontConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpGridFontSettings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFontName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFontName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFontBold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFontItalic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFontUnderLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFontSize)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRestoreDefault)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySave)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layClose)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPreview)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.chkDefault);
            this.txLayoutControl1.Controls.Add(this.cmdGridFontConfig);
            this.txLayoutControl1.Controls.Add(this.lblWarning);
            this.txLayoutControl1.Controls.Add(this.grdPreview);
            this.txLayoutControl1.Controls.Add(this.cmdHeaderFontConfig);
            this.txLayoutControl1.Controls.Add(this.clrDownTrendForeColor);
            this.txLayoutControl1.Controls.Add(this.clrUpTrendForeColor);
            this.txLayoutControl1.Controls.Add(this.clrDownTrendColor);
            this.txLayoutControl1.Controls.Add(this.cmdApply);
            this.txLayoutControl1.Controls.Add(this.cmdSave);
            this.txLayoutControl1.Controls.Add(this.clrUpTrendColor);
            this.txLayoutControl1.Controls.Add(this.cmdRestoreDefault);
            this.txLayoutControl1.Controls.Add(this.cmdClose);
            this.txLayoutControl1.Controls.Add(this.clrGridHighlightTextColor);
            this.txLayoutControl1.Controls.Add(this.cmdCancel);
            this.txLayoutControl1.Controls.Add(this.clrGridFirstColumnTextColor);
            this.txLayoutControl1.Controls.Add(this.clrGridFirstColumnColor);
            this.txLayoutControl1.Controls.Add(this.clrGridHighlightColor);
            this.txLayoutControl1.Controls.Add(this.clrGridForeColor);
            this.txLayoutControl1.Controls.Add(this.clrGridHeaderForeColor);
            this.txLayoutControl1.Controls.Add(this.clrGridLineColor);
            this.txLayoutControl1.Controls.Add(this.clrGridBackColor);
            this.txLayoutControl1.Controls.Add(this.clrHeaderBackColor);
            this.txLayoutControl1.Controls.Add(this.cmdDelete);
            this.txLayoutControl1.Controls.Add(this.cmdEdit);
            this.txLayoutControl1.Controls.Add(this.cmdAdd);
            this.txLayoutControl1.Controls.Add(this.cmbTheme);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.lcGrpMain;
            this.txLayoutControl1.Size = new System.Drawing.Size(789, 371);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "lcMain";
            // 
            // chkDefault
            // 
            this.chkDefault.EnableAutoFocus = true;
            this.chkDefault.Location = new System.Drawing.Point(253, 24);
            this.chkDefault.Name = "chkDefault";
            this.chkDefault.Properties.Caption = "&Default";
            this.chkDefault.Size = new System.Drawing.Size(74, 19);
            this.chkDefault.StyleController = this.txLayoutControl1;
            this.chkDefault.TabIndex = 31;
            // 
            // cmdGridFontConfig
            // 
            this.cmdGridFontConfig.Image = global::FenbeNor.BaseUI.Properties.Resources.NewAlbum_16x16;
            this.cmdGridFontConfig.Location = new System.Drawing.Point(526, 318);
            this.cmdGridFontConfig.Name = "cmdGridFontConfig";
            this.cmdGridFontConfig.Size = new System.Drawing.Size(26, 22);
            this.cmdGridFontConfig.StyleController = this.txLayoutControl1;
            this.cmdGridFontConfig.TabIndex = 30;
            // 
            // lblWarning
            // 
            this.lblWarning.Appearance.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWarning.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblWarning.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblWarning.Enabled = false;
            this.lblWarning.Location = new System.Drawing.Point(607, 330);
            this.lblWarning.Name = "lblWarning";
            this.lblWarning.Size = new System.Drawing.Size(178, 48);
            this.lblWarning.StyleController = this.txLayoutControl1;
            this.lblWarning.TabIndex = 29;
            this.lblWarning.Text = "* Data shown above are arbitrary and for preview purpose only";
            // 
            // grdPreview
            // 
            this.grdPreview.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.grdPreview.Appearance.HorizontalLines = true;
            this.grdPreview.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.grdPreview.Appearance.VerticalLines = true;
            this.grdPreview.AutoAdjustRowHeight = true;
            this.grdPreview.DataConnection.AllowNew = false;
            this.grdPreview.EnableBaloonToolTip = true;
            this.grdPreview.EnableLayoutChangeNotification = false;
            this.grdPreview.EnableOneTimeSort = false;
            this.grdPreview.EnablePattrenNotification = false;
            this.grdPreview.EnableToolTip = false;
            this.grdPreview.ExportFieldDelimiter = ",";
            this.grdPreview.ExportFieldWrapper = "\"";
            this.grdPreview.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.grdPreview.HeaderAutoStrech = false;
            column1.Adjustable = false;
            column1.Appearance.CellTextAlignment = new System.Nullable<System.Drawing.ContentAlignment>(System.Drawing.ContentAlignment.MiddleLeft);
            column1.Groupable = false;
            column1.Id = "Symbol";
            column1.Movable = false;
            column1.Name = "Symbol";
            column1.Resizable = false;
            column1.Sortable = false;
            column1.Width = 96;
            column2.Adjustable = false;
            column2.Appearance.CellTextAlignment = new System.Nullable<System.Drawing.ContentAlignment>(System.Drawing.ContentAlignment.MiddleRight);
            column2.Format = new Dapfor.Net.Formats.StringFormat("###,#0.00", "", "", null);
            column2.Id = "BuyPrice";
            column2.Movable = false;
            column2.Name = "Buy Price";
            column2.Resizable = false;
            column2.Sortable = false;
            column2.Width = 60;
            column3.Adjustable = false;
            column3.Appearance.CellTextAlignment = new System.Nullable<System.Drawing.ContentAlignment>(System.Drawing.ContentAlignment.MiddleRight);
            column3.Editable = true;
            column3.Format = new Dapfor.Net.Formats.StringFormat("###,##", "", "", null);
            column3.Id = "BuyQty";
            column3.Movable = false;
            column3.Name = "Buy Qty";
            column3.Resizable = false;
            column3.Sortable = false;
            column3.Width = 60;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Configurable = false;
            header1.StretchMode = Dapfor.Net.Ui.ColumnStretchMode.Stretch;
            this.grdPreview.Headers.Add(header1);
            this.grdPreview.HideHeaderMenu = false;
            this.grdPreview.HideScroolBars = false;
            this.grdPreview.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.LeftMost;
            this.grdPreview.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.grdPreview.Highlighting.Enabled = false;
            this.grdPreview.Highlighting.Fading = false;
            this.grdPreview.LayoutChanged = false;
            this.grdPreview.LayoutChangeWarningCaptionResID = null;
            this.grdPreview.LayoutChangeWarningResID = null;
            this.grdPreview.LayoutFilePath = null;
            this.grdPreview.Location = new System.Drawing.Point(607, 24);
            this.grdPreview.MatchType = FenbeNor.ObjectFactory.SearchMatchType.FromBeginning;
            this.grdPreview.Name = "grdPreview";
            this.grdPreview.NotifyRowChange = false;
            this.grdPreview.RegularExpression = null;
            this.grdPreview.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdPreview.SearchField = null;
            this.grdPreview.ShowNegative = true;
            this.grdPreview.ShowZeroValue = true;
            this.grdPreview.Size = new System.Drawing.Size(178, 302);
            this.grdPreview.TabIndex = 28;
            this.grdPreview.Text = "txGrid1";
            this.grdPreview.TreatTabAsNextRowNavigation = false;
            // 
            // cmdHeaderFontConfig
            // 
            this.cmdHeaderFontConfig.Image = global::FenbeNor.BaseUI.Properties.Resources.NewAlbum_16x16;
            this.cmdHeaderFontConfig.Location = new System.Drawing.Point(267, 309);
            this.cmdHeaderFontConfig.Name = "cmdHeaderFontConfig";
            this.cmdHeaderFontConfig.Size = new System.Drawing.Size(26, 22);
            this.cmdHeaderFontConfig.StyleController = this.txLayoutControl1;
            this.cmdHeaderFontConfig.TabIndex = 27;
            this.cmdHeaderFontConfig.ToolTip = "Header Font Configuration";
            // 
            // clrDownTrendForeColor
            // 
            this.clrDownTrendForeColor.EditValue = System.Drawing.Color.Empty;
            this.clrDownTrendForeColor.Location = new System.Drawing.Point(311, 168);
            this.clrDownTrendForeColor.Name = "clrDownTrendForeColor";
            this.clrDownTrendForeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrDownTrendForeColor.Size = new System.Drawing.Size(66, 20);
            this.clrDownTrendForeColor.StyleController = this.txLayoutControl1;
            this.clrDownTrendForeColor.TabIndex = 21;
            // 
            // clrUpTrendForeColor
            // 
            this.clrUpTrendForeColor.EditValue = System.Drawing.Color.Empty;
            this.clrUpTrendForeColor.Location = new System.Drawing.Point(124, 168);
            this.clrUpTrendForeColor.Name = "clrUpTrendForeColor";
            this.clrUpTrendForeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrUpTrendForeColor.Size = new System.Drawing.Size(67, 20);
            this.clrUpTrendForeColor.StyleController = this.txLayoutControl1;
            this.clrUpTrendForeColor.TabIndex = 20;
            // 
            // clrDownTrendColor
            // 
            this.clrDownTrendColor.EditValue = System.Drawing.Color.Empty;
            this.clrDownTrendColor.Location = new System.Drawing.Point(311, 144);
            this.clrDownTrendColor.Name = "clrDownTrendColor";
            this.clrDownTrendColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrDownTrendColor.Size = new System.Drawing.Size(66, 20);
            this.clrDownTrendColor.StyleController = this.txLayoutControl1;
            this.clrDownTrendColor.TabIndex = 19;
            // 
            // cmdApply
            // 
            this.cmdApply.Image = global::FenbeNor.BaseUI.Properties.Resources.Priority_16x16;
            this.cmdApply.Location = new System.Drawing.Point(451, 24);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(26, 22);
            this.cmdApply.StyleController = this.txLayoutControl1;
            this.cmdApply.TabIndex = 23;
            this.cmdApply.ToolTip = "Apply Selected Theme";
            // 
            // cmdSave
            // 
            this.cmdSave.Image = global::FenbeNor.BaseUI.Properties.Resources.save_accept;
            this.cmdSave.Location = new System.Drawing.Point(481, 24);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(26, 22);
            this.cmdSave.StyleController = this.txLayoutControl1;
            this.cmdSave.TabIndex = 24;
            this.cmdSave.ToolTip = "Save Selected Theme";
            // 
            // clrUpTrendColor
            // 
            this.clrUpTrendColor.EditValue = System.Drawing.Color.Empty;
            this.clrUpTrendColor.Location = new System.Drawing.Point(124, 144);
            this.clrUpTrendColor.Name = "clrUpTrendColor";
            this.clrUpTrendColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrUpTrendColor.Size = new System.Drawing.Size(67, 20);
            this.clrUpTrendColor.StyleController = this.txLayoutControl1;
            this.clrUpTrendColor.TabIndex = 18;
            // 
            // cmdRestoreDefault
            // 
            this.cmdRestoreDefault.Image = global::FenbeNor.BaseUI.Properties.Resources.Refresh_16x16;
            this.cmdRestoreDefault.Location = new System.Drawing.Point(421, 24);
            this.cmdRestoreDefault.Name = "cmdRestoreDefault";
            this.cmdRestoreDefault.Size = new System.Drawing.Size(26, 22);
            this.cmdRestoreDefault.StyleController = this.txLayoutControl1;
            this.cmdRestoreDefault.TabIndex = 22;
            this.cmdRestoreDefault.ToolTip = "Restore Default";
            // 
            // cmdClose
            // 
            this.cmdClose.Image = global::FenbeNor.BaseUI.Properties.Resources.list_remove;
            this.cmdClose.Location = new System.Drawing.Point(541, 24);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(26, 22);
            this.cmdClose.StyleController = this.txLayoutControl1;
            this.cmdClose.TabIndex = 26;
            this.cmdClose.ToolTip = "Close";
            // 
            // clrGridHighlightTextColor
            // 
            this.clrGridHighlightTextColor.EditValue = System.Drawing.Color.Empty;
            this.clrGridHighlightTextColor.Location = new System.Drawing.Point(497, 120);
            this.clrGridHighlightTextColor.Name = "clrGridHighlightTextColor";
            this.clrGridHighlightTextColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrGridHighlightTextColor.Size = new System.Drawing.Size(67, 20);
            this.clrGridHighlightTextColor.StyleController = this.txLayoutControl1;
            this.clrGridHighlightTextColor.TabIndex = 17;
            // 
            // cmdCancel
            // 
            this.cmdCancel.Image = global::FenbeNor.BaseUI.Properties.Resources.delete1;
            this.cmdCancel.Location = new System.Drawing.Point(511, 24);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(26, 22);
            this.cmdCancel.StyleController = this.txLayoutControl1;
            this.cmdCancel.TabIndex = 25;
            this.cmdCancel.ToolTip = "Cancel";
            // 
            // clrGridFirstColumnTextColor
            // 
            this.clrGridFirstColumnTextColor.EditValue = System.Drawing.Color.Empty;
            this.clrGridFirstColumnTextColor.Location = new System.Drawing.Point(311, 120);
            this.clrGridFirstColumnTextColor.Name = "clrGridFirstColumnTextColor";
            this.clrGridFirstColumnTextColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrGridFirstColumnTextColor.Size = new System.Drawing.Size(66, 20);
            this.clrGridFirstColumnTextColor.StyleController = this.txLayoutControl1;
            this.clrGridFirstColumnTextColor.TabIndex = 16;
            // 
            // clrGridFirstColumnColor
            // 
            this.clrGridFirstColumnColor.EditValue = System.Drawing.Color.Empty;
            this.clrGridFirstColumnColor.Location = new System.Drawing.Point(124, 120);
            this.clrGridFirstColumnColor.Name = "clrGridFirstColumnColor";
            this.clrGridFirstColumnColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrGridFirstColumnColor.Size = new System.Drawing.Size(67, 20);
            this.clrGridFirstColumnColor.StyleController = this.txLayoutControl1;
            this.clrGridFirstColumnColor.TabIndex = 15;
            // 
            // clrGridHighlightColor
            // 
            this.clrGridHighlightColor.EditValue = System.Drawing.Color.Empty;
            this.clrGridHighlightColor.Location = new System.Drawing.Point(497, 96);
            this.clrGridHighlightColor.Name = "clrGridHighlightColor";
            this.clrGridHighlightColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrGridHighlightColor.Size = new System.Drawing.Size(67, 20);
            this.clrGridHighlightColor.StyleController = this.txLayoutControl1;
            this.clrGridHighlightColor.TabIndex = 14;
            // 
            // clrGridForeColor
            // 
            this.clrGridForeColor.EditValue = System.Drawing.Color.Empty;
            this.clrGridForeColor.Location = new System.Drawing.Point(311, 96);
            this.clrGridForeColor.Name = "clrGridForeColor";
            this.clrGridForeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrGridForeColor.Size = new System.Drawing.Size(66, 20);
            this.clrGridForeColor.StyleController = this.txLayoutControl1;
            this.clrGridForeColor.TabIndex = 13;
            // 
            // clrGridHeaderForeColor
            // 
            this.clrGridHeaderForeColor.EditValue = System.Drawing.Color.Empty;
            this.clrGridHeaderForeColor.Location = new System.Drawing.Point(124, 96);
            this.clrGridHeaderForeColor.Name = "clrGridHeaderForeColor";
            this.clrGridHeaderForeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrGridHeaderForeColor.Size = new System.Drawing.Size(67, 20);
            this.clrGridHeaderForeColor.StyleController = this.txLayoutControl1;
            this.clrGridHeaderForeColor.TabIndex = 12;
            // 
            // clrGridLineColor
            // 
            this.clrGridLineColor.EditValue = System.Drawing.Color.Empty;
            this.clrGridLineColor.Location = new System.Drawing.Point(497, 72);
            this.clrGridLineColor.Name = "clrGridLineColor";
            this.clrGridLineColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrGridLineColor.Size = new System.Drawing.Size(67, 20);
            this.clrGridLineColor.StyleController = this.txLayoutControl1;
            this.clrGridLineColor.TabIndex = 11;
            // 
            // clrGridBackColor
            // 
            this.clrGridBackColor.EditValue = System.Drawing.Color.Empty;
            this.clrGridBackColor.Location = new System.Drawing.Point(311, 72);
            this.clrGridBackColor.Name = "clrGridBackColor";
            this.clrGridBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrGridBackColor.Size = new System.Drawing.Size(66, 20);
            this.clrGridBackColor.StyleController = this.txLayoutControl1;
            this.clrGridBackColor.TabIndex = 10;
            // 
            // clrHeaderBackColor
            // 
            this.clrHeaderBackColor.EditValue = System.Drawing.Color.Empty;
            this.clrHeaderBackColor.Location = new System.Drawing.Point(124, 72);
            this.clrHeaderBackColor.Name = "clrHeaderBackColor";
            this.clrHeaderBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrHeaderBackColor.Size = new System.Drawing.Size(67, 20);
            this.clrHeaderBackColor.StyleController = this.txLayoutControl1;
            this.clrHeaderBackColor.TabIndex = 9;
            // 
            // cmdDelete
            // 
            this.cmdDelete.Image = global::FenbeNor.BaseUI.Properties.Resources.fatal;
            this.cmdDelete.Location = new System.Drawing.Point(391, 24);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(26, 22);
            this.cmdDelete.StyleController = this.txLayoutControl1;
            this.cmdDelete.TabIndex = 8;
            this.cmdDelete.ToolTip = "Delete Selected Theme";
            // 
            // cmdEdit
            // 
            this.cmdEdit.Image = global::FenbeNor.BaseUI.Properties.Resources.EditTask_16x16;
            this.cmdEdit.Location = new System.Drawing.Point(361, 24);
            this.cmdEdit.Name = "cmdEdit";
            this.cmdEdit.Size = new System.Drawing.Size(26, 22);
            this.cmdEdit.StyleController = this.txLayoutControl1;
            this.cmdEdit.TabIndex = 7;
            this.cmdEdit.ToolTip = "Edit Selected Theme";
            // 
            // cmdAdd
            // 
            this.cmdAdd.Image = global::FenbeNor.BaseUI.Properties.Resources.AddToLibrary_16x16;
            this.cmdAdd.Location = new System.Drawing.Point(331, 24);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(26, 22);
            this.cmdAdd.StyleController = this.txLayoutControl1;
            this.cmdAdd.TabIndex = 6;
            this.cmdAdd.ToolTip = "Add New Theme";
            // 
            // cmbTheme
            // 
            this.cmbTheme.EnableAutoFocus = true;
            this.cmbTheme.Location = new System.Drawing.Point(47, 24);
            this.cmbTheme.Name = "cmbTheme";
            this.cmbTheme.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbTheme.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbTheme.Properties.DataSource = resources.GetObject("cmbTheme.Properties.DataSource");
            this.cmbTheme.Properties.DropDownRows = 3;
            this.cmbTheme.Properties.NullText = "";
            this.cmbTheme.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbTheme.Properties.ShowFooter = false;
            this.cmbTheme.Properties.ShowHeader = false;
            this.cmbTheme.Size = new System.Drawing.Size(202, 20);
            this.cmbTheme.StyleController = this.txLayoutControl1;
            this.cmbTheme.TabIndex = 5;
            // 
            // lcGrpMain
            // 
            this.lcGrpMain.CustomizationFormText = "Main Group";
            this.lcGrpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcGrpMain.GroupBordersVisible = false;
            this.lcGrpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcGrpThemeSettings,
            this.layGrpPreview});
            this.lcGrpMain.Location = new System.Drawing.Point(0, 0);
            this.lcGrpMain.Name = "lcGrpMain";
            this.lcGrpMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcGrpMain.Size = new System.Drawing.Size(789, 371);
            this.lcGrpMain.Text = "Main Group";
            this.lcGrpMain.TextVisible = false;
            // 
            // lcGrpThemeSettings
            // 
            this.lcGrpThemeSettings.CustomizationFormText = "Theme Settings";
            this.lcGrpThemeSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layTheme,
            this.layAdd,
            this.layEdit,
            this.layDelete,
            this.lcGrpTheme,
            this.layRestoreDefault,
            this.laySave,
            this.layCancel,
            this.layClose,
            this.layApply,
            this.layoutControlItem4});
            this.lcGrpThemeSettings.Location = new System.Drawing.Point(0, 0);
            this.lcGrpThemeSettings.Name = "lcGrpThemeSettings";
            this.lcGrpThemeSettings.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcGrpThemeSettings.Size = new System.Drawing.Size(572, 371);
            this.lcGrpThemeSettings.Text = "Theme Settings";
            // 
            // layTheme
            // 
            this.layTheme.Control = this.cmbTheme;
            this.layTheme.CustomizationFormText = "Themes";
            this.layTheme.Location = new System.Drawing.Point(0, 0);
            this.layTheme.Name = "layTheme";
            this.layTheme.Size = new System.Drawing.Size(248, 26);
            this.layTheme.Text = "Themes";
            this.layTheme.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layTheme.TextSize = new System.Drawing.Size(37, 13);
            this.layTheme.TextToControlDistance = 5;
            // 
            // layAdd
            // 
            this.layAdd.Control = this.cmdAdd;
            this.layAdd.CustomizationFormText = "layAdd";
            this.layAdd.Location = new System.Drawing.Point(326, 0);
            this.layAdd.MaxSize = new System.Drawing.Size(30, 26);
            this.layAdd.MinSize = new System.Drawing.Size(30, 26);
            this.layAdd.Name = "layAdd";
            this.layAdd.Size = new System.Drawing.Size(30, 26);
            this.layAdd.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layAdd.Text = "layAdd";
            this.layAdd.TextSize = new System.Drawing.Size(0, 0);
            this.layAdd.TextToControlDistance = 0;
            this.layAdd.TextVisible = false;
            // 
            // layEdit
            // 
            this.layEdit.Control = this.cmdEdit;
            this.layEdit.CustomizationFormText = "layEdit";
            this.layEdit.Location = new System.Drawing.Point(356, 0);
            this.layEdit.MaxSize = new System.Drawing.Size(30, 26);
            this.layEdit.MinSize = new System.Drawing.Size(30, 26);
            this.layEdit.Name = "layEdit";
            this.layEdit.Size = new System.Drawing.Size(30, 26);
            this.layEdit.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layEdit.Text = "layEdit";
            this.layEdit.TextSize = new System.Drawing.Size(0, 0);
            this.layEdit.TextToControlDistance = 0;
            this.layEdit.TextVisible = false;
            // 
            // layDelete
            // 
            this.layDelete.Control = this.cmdDelete;
            this.layDelete.CustomizationFormText = "layDelete";
            this.layDelete.Location = new System.Drawing.Point(386, 0);
            this.layDelete.MaxSize = new System.Drawing.Size(30, 26);
            this.layDelete.MinSize = new System.Drawing.Size(30, 26);
            this.layDelete.Name = "layDelete";
            this.layDelete.Size = new System.Drawing.Size(30, 26);
            this.layDelete.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layDelete.Text = "layDelete";
            this.layDelete.TextSize = new System.Drawing.Size(0, 0);
            this.layDelete.TextToControlDistance = 0;
            this.layDelete.TextVisible = false;
            // 
            // lcGrpTheme
            // 
            this.lcGrpTheme.CustomizationFormText = "Theme";
            this.lcGrpTheme.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layHeaderBackColor,
            this.layGridBackColor,
            this.layGridLineColor,
            this.layGridHeaderForeColor,
            this.layGridForeColor,
            this.layGridHighlightColor,
            this.layGridFirstColumnColor,
            this.layGridFirstColumnTextColor,
            this.layGridHighlightTextColor,
            this.layUpTrendColor,
            this.layDownTrendColor,
            this.layDownTrendForeColor,
            this.layUpTrendForeColor,
            this.lcGrpHeaderFont,
            this.lcGrpGridFontSettings,
            this.emptySpaceItem4});
            this.lcGrpTheme.Location = new System.Drawing.Point(0, 26);
            this.lcGrpTheme.Name = "lcGrpTheme";
            this.lcGrpTheme.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcGrpTheme.Size = new System.Drawing.Size(566, 320);
            this.lcGrpTheme.Text = "Theme";
            // 
            // layHeaderBackColor
            // 
            this.layHeaderBackColor.Control = this.clrHeaderBackColor;
            this.layHeaderBackColor.CustomizationFormText = "Grid Header Back Color";
            this.layHeaderBackColor.Location = new System.Drawing.Point(0, 0);
            this.layHeaderBackColor.MaxSize = new System.Drawing.Size(187, 24);
            this.layHeaderBackColor.MinSize = new System.Drawing.Size(187, 24);
            this.layHeaderBackColor.Name = "layHeaderBackColor";
            this.layHeaderBackColor.Size = new System.Drawing.Size(187, 24);
            this.layHeaderBackColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layHeaderBackColor.Text = "Grid Header Back Color";
            this.layHeaderBackColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layGridBackColor
            // 
            this.layGridBackColor.Control = this.clrGridBackColor;
            this.layGridBackColor.CustomizationFormText = "Grid Back Color";
            this.layGridBackColor.Location = new System.Drawing.Point(187, 0);
            this.layGridBackColor.MaxSize = new System.Drawing.Size(186, 24);
            this.layGridBackColor.MinSize = new System.Drawing.Size(186, 24);
            this.layGridBackColor.Name = "layGridBackColor";
            this.layGridBackColor.Size = new System.Drawing.Size(186, 24);
            this.layGridBackColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridBackColor.Text = "Grid Back Color";
            this.layGridBackColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layGridLineColor
            // 
            this.layGridLineColor.Control = this.clrGridLineColor;
            this.layGridLineColor.CustomizationFormText = "Grid Line Color";
            this.layGridLineColor.Location = new System.Drawing.Point(373, 0);
            this.layGridLineColor.MaxSize = new System.Drawing.Size(187, 24);
            this.layGridLineColor.MinSize = new System.Drawing.Size(187, 24);
            this.layGridLineColor.Name = "layGridLineColor";
            this.layGridLineColor.Size = new System.Drawing.Size(187, 24);
            this.layGridLineColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridLineColor.Text = "Grid Line Color";
            this.layGridLineColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layGridHeaderForeColor
            // 
            this.layGridHeaderForeColor.Control = this.clrGridHeaderForeColor;
            this.layGridHeaderForeColor.CustomizationFormText = "layoutControlItem1";
            this.layGridHeaderForeColor.Location = new System.Drawing.Point(0, 24);
            this.layGridHeaderForeColor.MaxSize = new System.Drawing.Size(187, 24);
            this.layGridHeaderForeColor.MinSize = new System.Drawing.Size(187, 24);
            this.layGridHeaderForeColor.Name = "layGridHeaderForeColor";
            this.layGridHeaderForeColor.Size = new System.Drawing.Size(187, 24);
            this.layGridHeaderForeColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridHeaderForeColor.Text = "Grid Header Fore Color";
            this.layGridHeaderForeColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layGridForeColor
            // 
            this.layGridForeColor.Control = this.clrGridForeColor;
            this.layGridForeColor.CustomizationFormText = "Grid Fore Color";
            this.layGridForeColor.Image = global::FenbeNor.BaseUI.Properties.Resources.warning;
            this.layGridForeColor.Location = new System.Drawing.Point(187, 24);
            this.layGridForeColor.MaxSize = new System.Drawing.Size(186, 24);
            this.layGridForeColor.MinSize = new System.Drawing.Size(186, 24);
            this.layGridForeColor.Name = "layGridForeColor";
            this.layGridForeColor.Size = new System.Drawing.Size(186, 24);
            this.layGridForeColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridForeColor.Text = "Grid ForeColor";
            this.layGridForeColor.TextSize = new System.Drawing.Size(112, 16);
            // 
            // layGridHighlightColor
            // 
            this.layGridHighlightColor.Control = this.clrGridHighlightColor;
            this.layGridHighlightColor.CustomizationFormText = "Grid Highlight Color";
            this.layGridHighlightColor.Location = new System.Drawing.Point(373, 24);
            this.layGridHighlightColor.MaxSize = new System.Drawing.Size(187, 24);
            this.layGridHighlightColor.MinSize = new System.Drawing.Size(187, 24);
            this.layGridHighlightColor.Name = "layGridHighlightColor";
            this.layGridHighlightColor.Size = new System.Drawing.Size(187, 24);
            this.layGridHighlightColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridHighlightColor.Text = "Grid Highlight Color";
            this.layGridHighlightColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layGridFirstColumnColor
            // 
            this.layGridFirstColumnColor.Control = this.clrGridFirstColumnColor;
            this.layGridFirstColumnColor.CustomizationFormText = "Grid First Column Color";
            this.layGridFirstColumnColor.Location = new System.Drawing.Point(0, 48);
            this.layGridFirstColumnColor.MaxSize = new System.Drawing.Size(187, 24);
            this.layGridFirstColumnColor.MinSize = new System.Drawing.Size(187, 24);
            this.layGridFirstColumnColor.Name = "layGridFirstColumnColor";
            this.layGridFirstColumnColor.Size = new System.Drawing.Size(187, 24);
            this.layGridFirstColumnColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridFirstColumnColor.Text = "Grid First Column Color";
            this.layGridFirstColumnColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layGridFirstColumnTextColor
            // 
            this.layGridFirstColumnTextColor.Control = this.clrGridFirstColumnTextColor;
            this.layGridFirstColumnTextColor.CustomizationFormText = "First Column Text Color";
            this.layGridFirstColumnTextColor.Location = new System.Drawing.Point(187, 48);
            this.layGridFirstColumnTextColor.MaxSize = new System.Drawing.Size(186, 24);
            this.layGridFirstColumnTextColor.MinSize = new System.Drawing.Size(186, 24);
            this.layGridFirstColumnTextColor.Name = "layGridFirstColumnTextColor";
            this.layGridFirstColumnTextColor.Size = new System.Drawing.Size(186, 24);
            this.layGridFirstColumnTextColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridFirstColumnTextColor.Text = "First Column Text Color";
            this.layGridFirstColumnTextColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layGridHighlightTextColor
            // 
            this.layGridHighlightTextColor.Control = this.clrGridHighlightTextColor;
            this.layGridHighlightTextColor.CustomizationFormText = "Highlight Text Color";
            this.layGridHighlightTextColor.Location = new System.Drawing.Point(373, 48);
            this.layGridHighlightTextColor.MaxSize = new System.Drawing.Size(187, 24);
            this.layGridHighlightTextColor.MinSize = new System.Drawing.Size(187, 24);
            this.layGridHighlightTextColor.Name = "layGridHighlightTextColor";
            this.layGridHighlightTextColor.Size = new System.Drawing.Size(187, 24);
            this.layGridHighlightTextColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridHighlightTextColor.Text = "Highlight Text Color";
            this.layGridHighlightTextColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layUpTrendColor
            // 
            this.layUpTrendColor.Control = this.clrUpTrendColor;
            this.layUpTrendColor.CustomizationFormText = "Up Trend Color";
            this.layUpTrendColor.Location = new System.Drawing.Point(0, 72);
            this.layUpTrendColor.MaxSize = new System.Drawing.Size(187, 24);
            this.layUpTrendColor.MinSize = new System.Drawing.Size(187, 24);
            this.layUpTrendColor.Name = "layUpTrendColor";
            this.layUpTrendColor.Size = new System.Drawing.Size(187, 24);
            this.layUpTrendColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layUpTrendColor.Text = "Up Trend Color";
            this.layUpTrendColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layDownTrendColor
            // 
            this.layDownTrendColor.Control = this.clrDownTrendColor;
            this.layDownTrendColor.CustomizationFormText = "Down Trend Color";
            this.layDownTrendColor.Location = new System.Drawing.Point(187, 72);
            this.layDownTrendColor.MaxSize = new System.Drawing.Size(186, 24);
            this.layDownTrendColor.MinSize = new System.Drawing.Size(186, 24);
            this.layDownTrendColor.Name = "layDownTrendColor";
            this.layDownTrendColor.Size = new System.Drawing.Size(186, 24);
            this.layDownTrendColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layDownTrendColor.Text = "Down Trend Color";
            this.layDownTrendColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layDownTrendForeColor
            // 
            this.layDownTrendForeColor.Control = this.clrDownTrendForeColor;
            this.layDownTrendForeColor.CustomizationFormText = "Down Trend Fore Color";
            this.layDownTrendForeColor.Location = new System.Drawing.Point(187, 96);
            this.layDownTrendForeColor.MaxSize = new System.Drawing.Size(186, 24);
            this.layDownTrendForeColor.MinSize = new System.Drawing.Size(186, 24);
            this.layDownTrendForeColor.Name = "layDownTrendForeColor";
            this.layDownTrendForeColor.Size = new System.Drawing.Size(186, 24);
            this.layDownTrendForeColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layDownTrendForeColor.Text = "Down Trend ForeColor";
            this.layDownTrendForeColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // layUpTrendForeColor
            // 
            this.layUpTrendForeColor.Control = this.clrUpTrendForeColor;
            this.layUpTrendForeColor.CustomizationFormText = "Up Trend Fore Color";
            this.layUpTrendForeColor.Location = new System.Drawing.Point(0, 96);
            this.layUpTrendForeColor.MaxSize = new System.Drawing.Size(187, 24);
            this.layUpTrendForeColor.MinSize = new System.Drawing.Size(187, 24);
            this.layUpTrendForeColor.Name = "layUpTrendForeColor";
            this.layUpTrendForeColor.Size = new System.Drawing.Size(187, 24);
            this.layUpTrendForeColor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layUpTrendForeColor.Text = "Up Trend ForeColor";
            this.layUpTrendForeColor.TextSize = new System.Drawing.Size(112, 13);
            // 
            // lcGrpHeaderFont
            // 
            this.lcGrpHeaderFont.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lcGrpHeaderFont.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lcGrpHeaderFont.CustomizationFormText = "layoutControlGroup1";
            this.lcGrpHeaderFont.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layHeaderFontName,
            this.lcHeadeFontBold,
            this.emptySpaceItem8,
            this.emptySpaceItem2,
            this.lcHeaderFontUnderline,
            this.emptySpaceItem9,
            this.emptySpaceItem10,
            this.lcHeaderFontItalic,
            this.emptySpaceItem12,
            this.emptySpaceItem13,
            this.layHeaderFontSize,
            this.layHeaderFontConfig,
            this.emptySpaceItem1});
            this.lcGrpHeaderFont.Location = new System.Drawing.Point(0, 120);
            this.lcGrpHeaderFont.Name = "lcGrpHeaderFont";
            this.lcGrpHeaderFont.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcGrpHeaderFont.Size = new System.Drawing.Size(292, 175);
            this.lcGrpHeaderFont.Text = "Header Font Settings";
            // 
            // layHeaderFontName
            // 
            this.layHeaderFontName.AllowHotTrack = false;
            this.layHeaderFontName.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layHeaderFontName.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layHeaderFontName.CustomizationFormText = "Font Name";
            this.layHeaderFontName.Location = new System.Drawing.Point(101, 0);
            this.layHeaderFontName.MaxSize = new System.Drawing.Size(0, 19);
            this.layHeaderFontName.MinSize = new System.Drawing.Size(10, 19);
            this.layHeaderFontName.Name = "layHeaderFontName";
            this.layHeaderFontName.Size = new System.Drawing.Size(185, 19);
            this.layHeaderFontName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layHeaderFontName.Text = "Font Name";
            this.layHeaderFontName.TextSize = new System.Drawing.Size(112, 0);
            this.layHeaderFontName.TextVisible = true;
            // 
            // lcHeadeFontBold
            // 
            this.lcHeadeFontBold.AllowHotTrack = false;
            this.lcHeadeFontBold.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lcHeadeFontBold.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lcHeadeFontBold.CustomizationFormText = "Font Bold";
            this.lcHeadeFontBold.Location = new System.Drawing.Point(101, 19);
            this.lcHeadeFontBold.MaxSize = new System.Drawing.Size(0, 19);
            this.lcHeadeFontBold.MinSize = new System.Drawing.Size(10, 19);
            this.lcHeadeFontBold.Name = "lcHeadeFontBold";
            this.lcHeadeFontBold.Size = new System.Drawing.Size(185, 19);
            this.lcHeadeFontBold.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcHeadeFontBold.Text = "Font Bold";
            this.lcHeadeFontBold.TextSize = new System.Drawing.Size(112, 0);
            this.lcHeadeFontBold.TextVisible = true;
            // 
            // emptySpaceItem8
            // 
            this.emptySpaceItem8.AllowHotTrack = false;
            this.emptySpaceItem8.CustomizationFormText = "Italic :";
            this.emptySpaceItem8.Location = new System.Drawing.Point(0, 38);
            this.emptySpaceItem8.Name = "emptySpaceItem8";
            this.emptySpaceItem8.Size = new System.Drawing.Size(101, 19);
            this.emptySpaceItem8.Text = "Italic :";
            this.emptySpaceItem8.TextSize = new System.Drawing.Size(112, 0);
            this.emptySpaceItem8.TextVisible = true;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "Bold :";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 19);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(101, 19);
            this.emptySpaceItem2.Text = "Bold :";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(112, 0);
            this.emptySpaceItem2.TextVisible = true;
            // 
            // lcHeaderFontUnderline
            // 
            this.lcHeaderFontUnderline.AllowHotTrack = false;
            this.lcHeaderFontUnderline.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lcHeaderFontUnderline.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lcHeaderFontUnderline.CustomizationFormText = "Font Underline";
            this.lcHeaderFontUnderline.Location = new System.Drawing.Point(101, 57);
            this.lcHeaderFontUnderline.MaxSize = new System.Drawing.Size(0, 19);
            this.lcHeaderFontUnderline.MinSize = new System.Drawing.Size(10, 19);
            this.lcHeaderFontUnderline.Name = "lcHeaderFontUnderline";
            this.lcHeaderFontUnderline.Size = new System.Drawing.Size(185, 19);
            this.lcHeaderFontUnderline.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcHeaderFontUnderline.Text = "Font Underline";
            this.lcHeaderFontUnderline.TextSize = new System.Drawing.Size(112, 0);
            this.lcHeaderFontUnderline.TextVisible = true;
            // 
            // emptySpaceItem9
            // 
            this.emptySpaceItem9.AllowHotTrack = false;
            this.emptySpaceItem9.CustomizationFormText = "Font :";
            this.emptySpaceItem9.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem9.Name = "emptySpaceItem9";
            this.emptySpaceItem9.Size = new System.Drawing.Size(101, 19);
            this.emptySpaceItem9.Text = "Font :";
            this.emptySpaceItem9.TextSize = new System.Drawing.Size(112, 0);
            this.emptySpaceItem9.TextVisible = true;
            // 
            // emptySpaceItem10
            // 
            this.emptySpaceItem10.AllowHotTrack = false;
            this.emptySpaceItem10.CustomizationFormText = "Underline :";
            this.emptySpaceItem10.Location = new System.Drawing.Point(0, 57);
            this.emptySpaceItem10.Name = "emptySpaceItem10";
            this.emptySpaceItem10.Size = new System.Drawing.Size(101, 19);
            this.emptySpaceItem10.Text = "Underline :";
            this.emptySpaceItem10.TextSize = new System.Drawing.Size(112, 0);
            this.emptySpaceItem10.TextVisible = true;
            // 
            // lcHeaderFontItalic
            // 
            this.lcHeaderFontItalic.AllowHotTrack = false;
            this.lcHeaderFontItalic.AppearanceItemCaption.Options.UseTextOptions = true;
            this.lcHeaderFontItalic.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.lcHeaderFontItalic.CustomizationFormText = "Font Italic";
            this.lcHeaderFontItalic.Location = new System.Drawing.Point(101, 38);
            this.lcHeaderFontItalic.MaxSize = new System.Drawing.Size(0, 19);
            this.lcHeaderFontItalic.MinSize = new System.Drawing.Size(10, 19);
            this.lcHeaderFontItalic.Name = "lcHeaderFontItalic";
            this.lcHeaderFontItalic.Size = new System.Drawing.Size(185, 19);
            this.lcHeaderFontItalic.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lcHeaderFontItalic.Text = "Font Italic";
            this.lcHeaderFontItalic.TextSize = new System.Drawing.Size(112, 0);
            this.lcHeaderFontItalic.TextVisible = true;
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.AllowHotTrack = false;
            this.emptySpaceItem12.CustomizationFormText = "Size :";
            this.emptySpaceItem12.Location = new System.Drawing.Point(0, 76);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(101, 19);
            this.emptySpaceItem12.Text = "Size :";
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(112, 0);
            this.emptySpaceItem12.TextVisible = true;
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.AllowHotTrack = false;
            this.emptySpaceItem13.CustomizationFormText = "emptySpaceItem13";
            this.emptySpaceItem13.Location = new System.Drawing.Point(0, 95);
            this.emptySpaceItem13.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem13.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(256, 26);
            this.emptySpaceItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem13.Text = "emptySpaceItem13";
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layHeaderFontSize
            // 
            this.layHeaderFontSize.AllowHotTrack = false;
            this.layHeaderFontSize.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layHeaderFontSize.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layHeaderFontSize.CustomizationFormText = "Font Size";
            this.layHeaderFontSize.Location = new System.Drawing.Point(101, 76);
            this.layHeaderFontSize.MaxSize = new System.Drawing.Size(0, 19);
            this.layHeaderFontSize.MinSize = new System.Drawing.Size(10, 19);
            this.layHeaderFontSize.Name = "layHeaderFontSize";
            this.layHeaderFontSize.Size = new System.Drawing.Size(185, 19);
            this.layHeaderFontSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layHeaderFontSize.Text = "Font Size";
            this.layHeaderFontSize.TextSize = new System.Drawing.Size(112, 0);
            this.layHeaderFontSize.TextVisible = true;
            // 
            // layHeaderFontConfig
            // 
            this.layHeaderFontConfig.Control = this.cmdHeaderFontConfig;
            this.layHeaderFontConfig.CustomizationFormText = "layHeaderFontConfig";
            this.layHeaderFontConfig.Location = new System.Drawing.Point(256, 95);
            this.layHeaderFontConfig.MaxSize = new System.Drawing.Size(30, 26);
            this.layHeaderFontConfig.MinSize = new System.Drawing.Size(30, 26);
            this.layHeaderFontConfig.Name = "layHeaderFontConfig";
            this.layHeaderFontConfig.Size = new System.Drawing.Size(30, 26);
            this.layHeaderFontConfig.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layHeaderFontConfig.Text = "layHeaderFontConfig";
            this.layHeaderFontConfig.TextSize = new System.Drawing.Size(0, 0);
            this.layHeaderFontConfig.TextToControlDistance = 0;
            this.layHeaderFontConfig.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.AppearanceItemCaption.Options.UseTextOptions = true;
            this.emptySpaceItem1.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Image = global::FenbeNor.BaseUI.Properties.Resources.warning;
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 121);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 5, 5);
            this.emptySpaceItem1.Size = new System.Drawing.Size(286, 29);
            this.emptySpaceItem1.Text = "Re-open / restart is required.";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(112, 0);
            this.emptySpaceItem1.TextVisible = true;
            // 
            // lcGrpGridFontSettings
            // 
            this.lcGrpGridFontSettings.CustomizationFormText = "layoutControlGroup2";
            this.lcGrpGridFontSettings.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layFontName,
            this.emptySpaceItem6,
            this.emptySpaceItem7,
            this.emptySpaceItem11,
            this.emptySpaceItem14,
            this.layGridFontName,
            this.layGridFontBold,
            this.layGridFontItalic,
            this.layGridFontUnderLine,
            this.layGridFontSize,
            this.layoutControlItem3,
            this.emptySpaceItem21,
            this.emptySpaceItem3});
            this.lcGrpGridFontSettings.Location = new System.Drawing.Point(292, 120);
            this.lcGrpGridFontSettings.Name = "lcGrpGridFontSettings";
            this.lcGrpGridFontSettings.Size = new System.Drawing.Size(268, 175);
            this.lcGrpGridFontSettings.Text = "Grid Font Settings";
            // 
            // layFontName
            // 
            this.layFontName.AllowHotTrack = false;
            this.layFontName.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layFontName.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.layFontName.CustomizationFormText = "emptySpaceItem5";
            this.layFontName.Location = new System.Drawing.Point(0, 0);
            this.layFontName.Name = "layFontName";
            this.layFontName.Size = new System.Drawing.Size(102, 19);
            this.layFontName.Text = "Font :";
            this.layFontName.TextSize = new System.Drawing.Size(112, 0);
            this.layFontName.TextVisible = true;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.AppearanceItemCaption.Options.UseTextOptions = true;
            this.emptySpaceItem6.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 19);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(102, 19);
            this.emptySpaceItem6.Text = "Bold :";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(112, 0);
            this.emptySpaceItem6.TextVisible = true;
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.AppearanceItemCaption.Options.UseTextOptions = true;
            this.emptySpaceItem7.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(0, 38);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(102, 19);
            this.emptySpaceItem7.Text = "Italic :";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(112, 0);
            this.emptySpaceItem7.TextVisible = true;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.AppearanceItemCaption.Options.UseTextOptions = true;
            this.emptySpaceItem11.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.emptySpaceItem11.CustomizationFormText = "emptySpaceItem11";
            this.emptySpaceItem11.Location = new System.Drawing.Point(0, 57);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(102, 19);
            this.emptySpaceItem11.Text = "Underline :";
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(112, 0);
            this.emptySpaceItem11.TextVisible = true;
            // 
            // emptySpaceItem14
            // 
            this.emptySpaceItem14.AllowHotTrack = false;
            this.emptySpaceItem14.AppearanceItemCaption.Options.UseTextOptions = true;
            this.emptySpaceItem14.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.emptySpaceItem14.CustomizationFormText = "emptySpaceItem14";
            this.emptySpaceItem14.Location = new System.Drawing.Point(0, 76);
            this.emptySpaceItem14.Name = "emptySpaceItem14";
            this.emptySpaceItem14.Size = new System.Drawing.Size(102, 19);
            this.emptySpaceItem14.Text = "Size :";
            this.emptySpaceItem14.TextSize = new System.Drawing.Size(112, 0);
            this.emptySpaceItem14.TextVisible = true;
            // 
            // layGridFontName
            // 
            this.layGridFontName.AllowHotTrack = false;
            this.layGridFontName.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layGridFontName.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layGridFontName.CustomizationFormText = "emptySpaceItem15";
            this.layGridFontName.Location = new System.Drawing.Point(102, 0);
            this.layGridFontName.MaxSize = new System.Drawing.Size(0, 19);
            this.layGridFontName.MinSize = new System.Drawing.Size(10, 19);
            this.layGridFontName.Name = "layGridFontName";
            this.layGridFontName.Size = new System.Drawing.Size(142, 19);
            this.layGridFontName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridFontName.Text = "Font Name";
            this.layGridFontName.TextSize = new System.Drawing.Size(112, 0);
            this.layGridFontName.TextVisible = true;
            // 
            // layGridFontBold
            // 
            this.layGridFontBold.AllowHotTrack = false;
            this.layGridFontBold.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layGridFontBold.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layGridFontBold.CustomizationFormText = "emptySpaceItem16";
            this.layGridFontBold.Location = new System.Drawing.Point(102, 19);
            this.layGridFontBold.MaxSize = new System.Drawing.Size(0, 19);
            this.layGridFontBold.MinSize = new System.Drawing.Size(10, 19);
            this.layGridFontBold.Name = "layGridFontBold";
            this.layGridFontBold.Size = new System.Drawing.Size(142, 19);
            this.layGridFontBold.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridFontBold.Text = "Font Bold";
            this.layGridFontBold.TextSize = new System.Drawing.Size(112, 0);
            this.layGridFontBold.TextVisible = true;
            // 
            // layGridFontItalic
            // 
            this.layGridFontItalic.AllowHotTrack = false;
            this.layGridFontItalic.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layGridFontItalic.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layGridFontItalic.CustomizationFormText = "emptySpaceItem18";
            this.layGridFontItalic.Location = new System.Drawing.Point(102, 38);
            this.layGridFontItalic.MaxSize = new System.Drawing.Size(0, 19);
            this.layGridFontItalic.MinSize = new System.Drawing.Size(10, 19);
            this.layGridFontItalic.Name = "layGridFontItalic";
            this.layGridFontItalic.Size = new System.Drawing.Size(142, 19);
            this.layGridFontItalic.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridFontItalic.Text = "Font Italic";
            this.layGridFontItalic.TextSize = new System.Drawing.Size(112, 0);
            this.layGridFontItalic.TextVisible = true;
            // 
            // layGridFontUnderLine
            // 
            this.layGridFontUnderLine.AllowHotTrack = false;
            this.layGridFontUnderLine.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layGridFontUnderLine.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layGridFontUnderLine.CustomizationFormText = "emptySpaceItem17";
            this.layGridFontUnderLine.Location = new System.Drawing.Point(102, 57);
            this.layGridFontUnderLine.MaxSize = new System.Drawing.Size(0, 19);
            this.layGridFontUnderLine.MinSize = new System.Drawing.Size(10, 19);
            this.layGridFontUnderLine.Name = "layGridFontUnderLine";
            this.layGridFontUnderLine.Size = new System.Drawing.Size(142, 19);
            this.layGridFontUnderLine.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridFontUnderLine.Text = "Font Underline";
            this.layGridFontUnderLine.TextSize = new System.Drawing.Size(112, 0);
            this.layGridFontUnderLine.TextVisible = true;
            // 
            // layGridFontSize
            // 
            this.layGridFontSize.AllowHotTrack = false;
            this.layGridFontSize.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layGridFontSize.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.layGridFontSize.CustomizationFormText = "emptySpaceItem19";
            this.layGridFontSize.Location = new System.Drawing.Point(102, 76);
            this.layGridFontSize.MaxSize = new System.Drawing.Size(0, 19);
            this.layGridFontSize.MinSize = new System.Drawing.Size(10, 19);
            this.layGridFontSize.Name = "layGridFontSize";
            this.layGridFontSize.Size = new System.Drawing.Size(142, 19);
            this.layGridFontSize.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layGridFontSize.Text = "Font Size";
            this.layGridFontSize.TextSize = new System.Drawing.Size(112, 0);
            this.layGridFontSize.TextVisible = true;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmdGridFontConfig;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(214, 95);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem21
            // 
            this.emptySpaceItem21.AllowHotTrack = false;
            this.emptySpaceItem21.CustomizationFormText = "emptySpaceItem21";
            this.emptySpaceItem21.Location = new System.Drawing.Point(0, 95);
            this.emptySpaceItem21.MaxSize = new System.Drawing.Size(0, 26);
            this.emptySpaceItem21.MinSize = new System.Drawing.Size(10, 26);
            this.emptySpaceItem21.Name = "emptySpaceItem21";
            this.emptySpaceItem21.Size = new System.Drawing.Size(214, 26);
            this.emptySpaceItem21.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem21.Text = "emptySpaceItem21";
            this.emptySpaceItem21.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(0, 121);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(244, 11);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(373, 72);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 12);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 12);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(187, 48);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layRestoreDefault
            // 
            this.layRestoreDefault.Control = this.cmdRestoreDefault;
            this.layRestoreDefault.CustomizationFormText = "layRestoreDefault";
            this.layRestoreDefault.Location = new System.Drawing.Point(416, 0);
            this.layRestoreDefault.MaxSize = new System.Drawing.Size(30, 26);
            this.layRestoreDefault.MinSize = new System.Drawing.Size(30, 26);
            this.layRestoreDefault.Name = "layRestoreDefault";
            this.layRestoreDefault.Size = new System.Drawing.Size(30, 26);
            this.layRestoreDefault.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layRestoreDefault.Text = "layRestoreDefault";
            this.layRestoreDefault.TextSize = new System.Drawing.Size(0, 0);
            this.layRestoreDefault.TextToControlDistance = 0;
            this.layRestoreDefault.TextVisible = false;
            // 
            // laySave
            // 
            this.laySave.Control = this.cmdSave;
            this.laySave.CustomizationFormText = "laySave";
            this.laySave.Location = new System.Drawing.Point(476, 0);
            this.laySave.MaxSize = new System.Drawing.Size(30, 26);
            this.laySave.MinSize = new System.Drawing.Size(30, 26);
            this.laySave.Name = "laySave";
            this.laySave.Size = new System.Drawing.Size(30, 26);
            this.laySave.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySave.Text = "laySave";
            this.laySave.TextSize = new System.Drawing.Size(0, 0);
            this.laySave.TextToControlDistance = 0;
            this.laySave.TextVisible = false;
            // 
            // layCancel
            // 
            this.layCancel.Control = this.cmdCancel;
            this.layCancel.CustomizationFormText = "layCancel";
            this.layCancel.Location = new System.Drawing.Point(506, 0);
            this.layCancel.MaxSize = new System.Drawing.Size(30, 26);
            this.layCancel.MinSize = new System.Drawing.Size(30, 26);
            this.layCancel.Name = "layCancel";
            this.layCancel.Size = new System.Drawing.Size(30, 26);
            this.layCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layCancel.Text = "layCancel";
            this.layCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layCancel.TextToControlDistance = 0;
            this.layCancel.TextVisible = false;
            // 
            // layClose
            // 
            this.layClose.Control = this.cmdClose;
            this.layClose.CustomizationFormText = "layClose";
            this.layClose.Location = new System.Drawing.Point(536, 0);
            this.layClose.MaxSize = new System.Drawing.Size(30, 26);
            this.layClose.MinSize = new System.Drawing.Size(30, 26);
            this.layClose.Name = "layClose";
            this.layClose.Size = new System.Drawing.Size(30, 26);
            this.layClose.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layClose.Text = "layClose";
            this.layClose.TextSize = new System.Drawing.Size(0, 0);
            this.layClose.TextToControlDistance = 0;
            this.layClose.TextVisible = false;
            // 
            // layApply
            // 
            this.layApply.Control = this.cmdApply;
            this.layApply.CustomizationFormText = "layApply";
            this.layApply.Location = new System.Drawing.Point(446, 0);
            this.layApply.MaxSize = new System.Drawing.Size(30, 26);
            this.layApply.MinSize = new System.Drawing.Size(30, 26);
            this.layApply.Name = "layApply";
            this.layApply.Size = new System.Drawing.Size(30, 26);
            this.layApply.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layApply.Text = "layApply";
            this.layApply.TextSize = new System.Drawing.Size(0, 0);
            this.layApply.TextToControlDistance = 0;
            this.layApply.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.chkDefault;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(248, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(78, 26);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layGrpPreview
            // 
            this.layGrpPreview.AppearanceGroup.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.layGrpPreview.AppearanceGroup.Options.UseFont = true;
            this.layGrpPreview.CustomizationFormText = "Preview";
            this.layGrpPreview.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layGrpPreview.Location = new System.Drawing.Point(572, 0);
            this.layGrpPreview.Name = "layGrpPreview";
            this.layGrpPreview.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpPreview.Size = new System.Drawing.Size(217, 371);
            this.layGrpPreview.Text = "Preview";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grdPreview;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(211, 314);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblWarning;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 306);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(182, 52);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(182, 52);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(182, 52);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // MarketWatchSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MarketWatchSettings";
            this.Size = new System.Drawing.Size(789, 371);
            this.Load += new System.EventHandler(this.MarketWatchSettings_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrDownTrendForeColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrUpTrendForeColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrDownTrendColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrUpTrendColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridHighlightTextColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridFirstColumnTextColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridFirstColumnColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridHighlightColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridForeColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridHeaderForeColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridLineColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrGridBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrHeaderBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbTheme.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpThemeSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpTheme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeaderBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridLineColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridHeaderForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridHighlightColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFirstColumnColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFirstColumnTextColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridHighlightTextColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUpTrendColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDownTrendColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDownTrendForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUpTrendForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpHeaderFont)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeaderFontName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcHeadeFontBold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcHeaderFontUnderline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcHeaderFontItalic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeaderFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHeaderFontConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcGrpGridFontSettings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layFontName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFontName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFontBold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFontItalic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFontUnderLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridFontSize)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRestoreDefault)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySave)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layClose)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpPreview)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
