namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    partial class XtraTickerPreference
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txPanelControl1 = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.txLayoutControl4 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblInfo = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdApply = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpRowSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl3 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.chkShowArrow = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmdRowsRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtRows = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layRows = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpTextSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl6 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdTextOptionRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.lblSample = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txtTextOption = new DevExpress.XtraEditors.SpinEdit();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layTextOption = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpFontSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl2 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblFontSize = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblFontStlye = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblFontName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdFontDialog = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdFontRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.commandButton1 = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.grpColorSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl5 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdBackColorRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdForeColorRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.clrBackColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.cmdDownTrendRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdUpTrendRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.clrForeColor = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrDownTrend = new DevExpress.XtraEditors.ColorPickEdit();
            this.clrUpTrend = new DevExpress.XtraEditors.ColorPickEdit();
            this.layoutControlGroup5 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layUpTrendColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDownTrendColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layForeColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBackColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem14 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem16 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).BeginInit();
            this.txPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl4)).BeginInit();
            this.txLayoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRowSettings)).BeginInit();
            this.grpRowSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl3)).BeginInit();
            this.txLayoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowArrow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTextSettings)).BeginInit();
            this.grpTextSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl6)).BeginInit();
            this.txLayoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTextOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFontSettings)).BeginInit();
            this.grpFontSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).BeginInit();
            this.txLayoutControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColorSettings)).BeginInit();
            this.grpColorSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl5)).BeginInit();
            this.txLayoutControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clrBackColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrForeColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrDownTrend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrUpTrend.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUpTrendColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDownTrendColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layForeColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBackColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txPanelControl1);
            this.txLayoutControl1.Controls.Add(this.grpRowSettings);
            this.txLayoutControl1.Controls.Add(this.grpTextSettings);
            this.txLayoutControl1.Controls.Add(this.grpFontSettings);
            this.txLayoutControl1.Controls.Add(this.grpColorSettings);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(539, 97, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(423, 311);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txPanelControl1
            // 
            this.txPanelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txPanelControl1.Appearance.Options.UseBackColor = true;
            this.txPanelControl1.Controls.Add(this.txLayoutControl4);
            this.txPanelControl1.Location = new System.Drawing.Point(235, 225);
            this.txPanelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txPanelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.txPanelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.txPanelControl1.Name = "txPanelControl1";
            this.txPanelControl1.Size = new System.Drawing.Size(186, 84);
            this.txPanelControl1.TabIndex = 13;
            // 
            // txLayoutControl4
            // 
            this.txLayoutControl4.AllowCustomizationMenu = false;
            this.txLayoutControl4.Controls.Add(this.lblInfo);
            this.txLayoutControl4.Controls.Add(this.cmdApply);
            this.txLayoutControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl4.Location = new System.Drawing.Point(2, 2);
            this.txLayoutControl4.Margin = new System.Windows.Forms.Padding(0);
            this.txLayoutControl4.Name = "txLayoutControl4";
            this.txLayoutControl4.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(490, 257, 250, 350);
            this.txLayoutControl4.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl4.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl4.Root = this.layoutControlGroup4;
            this.txLayoutControl4.Size = new System.Drawing.Size(182, 80);
            this.txLayoutControl4.TabIndex = 0;
            this.txLayoutControl4.Text = "txLayoutControl4";
            // 
            // lblInfo
            // 
            this.lblInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.lblInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblInfo.Location = new System.Drawing.Point(2, 28);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(178, 36);
            this.lblInfo.StyleController = this.txLayoutControl4;
            this.lblInfo.TabIndex = 13;
            this.lblInfo.Text = "ALERT: Apply will clear the ticks displayed on the Ticker before applying settings!";
            // 
            // cmdApply
            // 
            this.cmdApply.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.asterisk_orange;
            this.cmdApply.Location = new System.Drawing.Point(98, 2);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(82, 22);
            this.cmdApply.StyleController = this.txLayoutControl4;
            this.cmdApply.TabIndex = 26;
            this.cmdApply.Text = "&Apply";
            this.cmdApply.Click += new System.EventHandler(this.cmdApply_Click);
            // 
            // layoutControlGroup4
            // 
            this.layoutControlGroup4.CustomizationFormText = "Root";
            this.layoutControlGroup4.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup4.GroupBordersVisible = false;
            this.layoutControlGroup4.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem17,
            this.emptySpaceItem2,
            this.layoutControlItem18});
            this.layoutControlGroup4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup4.Name = "Root";
            this.layoutControlGroup4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup4.Size = new System.Drawing.Size(182, 80);
            this.layoutControlGroup4.Text = "Root";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.cmdApply;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem17.Location = new System.Drawing.Point(96, 0);
            this.layoutControlItem17.Name = "layoutControlItem13";
            this.layoutControlItem17.Size = new System.Drawing.Size(86, 26);
            this.layoutControlItem17.Text = "layoutControlItem13";
            this.layoutControlItem17.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem17.TextToControlDistance = 0;
            this.layoutControlItem17.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem5";
            this.emptySpaceItem2.Size = new System.Drawing.Size(96, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem5";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.lblInfo;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem18.Name = "layoutControlItem14";
            this.layoutControlItem18.Size = new System.Drawing.Size(182, 54);
            this.layoutControlItem18.Text = "layoutControlItem14";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // grpRowSettings
            // 
            this.grpRowSettings.Controls.Add(this.txLayoutControl3);
            this.grpRowSettings.Location = new System.Drawing.Point(235, 152);
            this.grpRowSettings.Name = "grpRowSettings";
            this.grpRowSettings.Size = new System.Drawing.Size(186, 69);
            this.grpRowSettings.TabIndex = 12;
            this.grpRowSettings.Text = "Row Settings";
            // 
            // txLayoutControl3
            // 
            this.txLayoutControl3.AllowCustomizationMenu = false;
            this.txLayoutControl3.Controls.Add(this.chkShowArrow);
            this.txLayoutControl3.Controls.Add(this.cmdRowsRestore);
            this.txLayoutControl3.Controls.Add(this.txtRows);
            this.txLayoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl3.Location = new System.Drawing.Point(2, 21);
            this.txLayoutControl3.Name = "txLayoutControl3";
            this.txLayoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(695, 111, 250, 350);
            this.txLayoutControl3.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl3.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl3.Root = this.layoutControlGroup3;
            this.txLayoutControl3.Size = new System.Drawing.Size(182, 46);
            this.txLayoutControl3.TabIndex = 0;
            this.txLayoutControl3.Text = "txLayoutControl3";
            // 
            // chkShowArrow
            // 
            this.chkShowArrow.EnableAutoFocus = true;
            this.chkShowArrow.Location = new System.Drawing.Point(97, 3);
            this.chkShowArrow.Name = "chkShowArrow";
            this.chkShowArrow.Properties.Caption = "Arrow";
            this.chkShowArrow.Size = new System.Drawing.Size(52, 19);
            this.chkShowArrow.StyleController = this.txLayoutControl3;
            this.chkShowArrow.TabIndex = 20;
            // 
            // cmdRowsRestore
            // 
            this.cmdRowsRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdRowsRestore.Location = new System.Drawing.Point(153, 3);
            this.cmdRowsRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdRowsRestore.Name = "cmdRowsRestore";
            this.cmdRowsRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdRowsRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdRowsRestore.StyleController = this.txLayoutControl3;
            this.cmdRowsRestore.TabIndex = 14;
            this.cmdRowsRestore.ToolTip = "Restore Default";
            this.cmdRowsRestore.Click += new System.EventHandler(this.cmdRowsRestore_Click);
            // 
            // txtRows
            // 
            this.txtRows.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtRows.EnterMoveNextControl = true;
            this.txtRows.Location = new System.Drawing.Point(33, 3);
            this.txtRows.Name = "txtRows";
            this.txtRows.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtRows.Size = new System.Drawing.Size(60, 20);
            this.txtRows.StyleController = this.txLayoutControl3;
            this.txtRows.TabIndex = 15;
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup6";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layRows,
            this.layoutControlItem15,
            this.emptySpaceItem6,
            this.layoutControlItem9});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup3.Size = new System.Drawing.Size(182, 46);
            this.layoutControlGroup3.Text = "Root";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layRows
            // 
            this.layRows.Control = this.txtRows;
            this.layRows.CustomizationFormText = "Rows";
            this.layRows.Location = new System.Drawing.Point(0, 0);
            this.layRows.Name = "layRows";
            this.layRows.Size = new System.Drawing.Size(94, 26);
            this.layRows.Text = "Rows";
            this.layRows.TextSize = new System.Drawing.Size(26, 13);
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cmdRowsRestore;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem15.Location = new System.Drawing.Point(150, 0);
            this.layoutControlItem15.Name = "layoutControlItem4";
            this.layoutControlItem15.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem15.Text = "layoutControlItem4";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem6.Location = new System.Drawing.Point(0, 26);
            this.emptySpaceItem6.Name = "emptySpaceItem2";
            this.emptySpaceItem6.Size = new System.Drawing.Size(180, 18);
            this.emptySpaceItem6.Text = "emptySpaceItem2";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkShowArrow;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(94, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(56, 26);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // grpTextSettings
            // 
            this.grpTextSettings.Controls.Add(this.txLayoutControl6);
            this.grpTextSettings.Location = new System.Drawing.Point(2, 152);
            this.grpTextSettings.Name = "grpTextSettings";
            this.grpTextSettings.Size = new System.Drawing.Size(229, 157);
            this.grpTextSettings.TabIndex = 11;
            this.grpTextSettings.Text = "Symbol option Settings";
            // 
            // txLayoutControl6
            // 
            this.txLayoutControl6.AllowCustomizationMenu = false;
            this.txLayoutControl6.Controls.Add(this.cmdTextOptionRestore);
            this.txLayoutControl6.Controls.Add(this.lblSample);
            this.txLayoutControl6.Controls.Add(this.txtTextOption);
            this.txLayoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl6.Location = new System.Drawing.Point(2, 21);
            this.txLayoutControl6.Name = "txLayoutControl6";
            this.txLayoutControl6.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(550, 109, 250, 350);
            this.txLayoutControl6.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl6.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl6.Root = this.layoutControlGroup6;
            this.txLayoutControl6.Size = new System.Drawing.Size(225, 134);
            this.txLayoutControl6.TabIndex = 0;
            this.txLayoutControl6.Text = "txLayoutControl6";
            // 
            // cmdTextOptionRestore
            // 
            this.cmdTextOptionRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdTextOptionRestore.Location = new System.Drawing.Point(196, 3);
            this.cmdTextOptionRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdTextOptionRestore.Name = "cmdTextOptionRestore";
            this.cmdTextOptionRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdTextOptionRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdTextOptionRestore.StyleController = this.txLayoutControl6;
            this.cmdTextOptionRestore.TabIndex = 15;
            this.cmdTextOptionRestore.ToolTip = "Restore Default";
            this.cmdTextOptionRestore.Click += new System.EventHandler(this.cmdTextOptionRestore_Click);
            // 
            // lblSample
            // 
            this.lblSample.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSample.Location = new System.Drawing.Point(3, 29);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new System.Drawing.Size(219, 13);
            this.lblSample.StyleController = this.txLayoutControl6;
            this.lblSample.TabIndex = 9;
            this.lblSample.Text = "<sample text>";
            // 
            // txtTextOption
            // 
            this.txtTextOption.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTextOption.EnterMoveNextControl = true;
            this.txtTextOption.Location = new System.Drawing.Point(76, 3);
            this.txtTextOption.Name = "txtTextOption";
            this.txtTextOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTextOption.Size = new System.Drawing.Size(116, 20);
            this.txtTextOption.StyleController = this.txLayoutControl6;
            this.txtTextOption.TabIndex = 15;
            this.txtTextOption.Spin += new DevExpress.XtraEditors.Controls.SpinEventHandler(this.txtTextOption_Spin);
            this.txtTextOption.EditValueChanged += new System.EventHandler(this.txtTextOption_EditValueChanged);
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "layoutControlGroup6";
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layTextOption,
            this.layoutControlItem13,
            this.layoutControlItem20});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup6.Size = new System.Drawing.Size(225, 134);
            this.layoutControlGroup6.Text = "Root";
            this.layoutControlGroup6.TextVisible = false;
            // 
            // layTextOption
            // 
            this.layTextOption.Control = this.txtTextOption;
            this.layTextOption.CustomizationFormText = "Symbol Option";
            this.layTextOption.Location = new System.Drawing.Point(0, 0);
            this.layTextOption.Name = "layTextOption";
            this.layTextOption.Size = new System.Drawing.Size(193, 26);
            this.layTextOption.Text = "Symbol Option";
            this.layTextOption.TextSize = new System.Drawing.Size(69, 13);
            // 
            // layoutControlItem13
            // 
            this.layoutControlItem13.Control = this.lblSample;
            this.layoutControlItem13.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem13.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem13.Name = "layoutControlItem7";
            this.layoutControlItem13.Size = new System.Drawing.Size(223, 106);
            this.layoutControlItem13.Text = "layoutControlItem7";
            this.layoutControlItem13.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem13.TextToControlDistance = 0;
            this.layoutControlItem13.TextVisible = false;
            // 
            // layoutControlItem20
            // 
            this.layoutControlItem20.Control = this.cmdTextOptionRestore;
            this.layoutControlItem20.CustomizationFormText = "layoutControlItem20";
            this.layoutControlItem20.Location = new System.Drawing.Point(193, 0);
            this.layoutControlItem20.Name = "layoutControlItem20";
            this.layoutControlItem20.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem20.Text = "layoutControlItem20";
            this.layoutControlItem20.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem20.TextToControlDistance = 0;
            this.layoutControlItem20.TextVisible = false;
            // 
            // grpFontSettings
            // 
            this.grpFontSettings.Controls.Add(this.txLayoutControl2);
            this.grpFontSettings.Location = new System.Drawing.Point(235, 2);
            this.grpFontSettings.Name = "grpFontSettings";
            this.grpFontSettings.Size = new System.Drawing.Size(186, 146);
            this.grpFontSettings.TabIndex = 12;
            this.grpFontSettings.Text = "Font Settings";
            // 
            // txLayoutControl2
            // 
            this.txLayoutControl2.AllowCustomizationMenu = false;
            this.txLayoutControl2.Controls.Add(this.lblFontSize);
            this.txLayoutControl2.Controls.Add(this.lblFontStlye);
            this.txLayoutControl2.Controls.Add(this.lblFontName);
            this.txLayoutControl2.Controls.Add(this.cmdFontDialog);
            this.txLayoutControl2.Controls.Add(this.cmdFontRestore);
            this.txLayoutControl2.Controls.Add(this.commandButton1);
            this.txLayoutControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl2.Location = new System.Drawing.Point(2, 21);
            this.txLayoutControl2.Name = "txLayoutControl2";
            this.txLayoutControl2.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(550, 109, 250, 350);
            this.txLayoutControl2.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl2.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl2.Root = this.layoutControlGroup2;
            this.txLayoutControl2.Size = new System.Drawing.Size(182, 123);
            this.txLayoutControl2.TabIndex = 0;
            this.txLayoutControl2.Text = "txLayoutControl2";
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFontSize.Location = new System.Drawing.Point(3, 63);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(176, 13);
            this.lblFontSize.StyleController = this.txLayoutControl2;
            this.lblFontSize.TabIndex = 12;
            this.lblFontSize.Text = "Size:";
            // 
            // lblFontStlye
            // 
            this.lblFontStlye.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFontStlye.Location = new System.Drawing.Point(3, 46);
            this.lblFontStlye.Name = "lblFontStlye";
            this.lblFontStlye.Size = new System.Drawing.Size(176, 13);
            this.lblFontStlye.StyleController = this.txLayoutControl2;
            this.lblFontStlye.TabIndex = 12;
            this.lblFontStlye.Text = "Style:";
            // 
            // lblFontName
            // 
            this.lblFontName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblFontName.Location = new System.Drawing.Point(3, 29);
            this.lblFontName.Name = "lblFontName";
            this.lblFontName.Size = new System.Drawing.Size(176, 13);
            this.lblFontName.StyleController = this.txLayoutControl2;
            this.lblFontName.TabIndex = 12;
            this.lblFontName.Text = "Font:";
            // 
            // cmdFontDialog
            // 
            this.cmdFontDialog.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.font_go;
            this.cmdFontDialog.Location = new System.Drawing.Point(3, 3);
            this.cmdFontDialog.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdFontDialog.Name = "cmdFontDialog";
            this.cmdFontDialog.Padding = new System.Windows.Forms.Padding(2);
            this.cmdFontDialog.Size = new System.Drawing.Size(26, 22);
            this.cmdFontDialog.StyleController = this.txLayoutControl2;
            this.cmdFontDialog.TabIndex = 15;
            this.cmdFontDialog.ToolTip = "Font dialog";
            this.cmdFontDialog.Click += new System.EventHandler(this.cmdFontDialog_Click);
            // 
            // cmdFontRestore
            // 
            this.cmdFontRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdFontRestore.Location = new System.Drawing.Point(153, 3);
            this.cmdFontRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdFontRestore.Name = "cmdFontRestore";
            this.cmdFontRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdFontRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdFontRestore.StyleController = this.txLayoutControl2;
            this.cmdFontRestore.TabIndex = 14;
            this.cmdFontRestore.ToolTip = "Restore Default";
            this.cmdFontRestore.Click += new System.EventHandler(this.cmdFontRestore_Click);
            // 
            // commandButton1
            // 
            this.commandButton1.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.commandButton1.Location = new System.Drawing.Point(3, 3);
            this.commandButton1.MaximumSize = new System.Drawing.Size(26, 22);
            this.commandButton1.Name = "commandButton1";
            this.commandButton1.Padding = new System.Windows.Forms.Padding(2);
            this.commandButton1.Size = new System.Drawing.Size(26, 22);
            this.commandButton1.StyleController = this.txLayoutControl2;
            this.commandButton1.TabIndex = 15;
            this.commandButton1.ToolTip = "Restore Default";
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup6";
            this.layoutControlGroup2.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.emptySpaceItem3,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.emptySpaceItem4});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "Root";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup2.Size = new System.Drawing.Size(182, 123);
            this.layoutControlGroup2.Text = "Root";
            this.layoutControlGroup2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmdFontRestore;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem6.Location = new System.Drawing.Point(150, 0);
            this.layoutControlItem6.Name = "layoutControlItem4";
            this.layoutControlItem6.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem6.Text = "layoutControlItem4";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.cmdFontDialog;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(30, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(120, 26);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.lblFontName;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(180, 17);
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.lblFontStlye;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(0, 43);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(180, 17);
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.lblFontSize;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(180, 17);
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 77);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(180, 44);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // grpColorSettings
            // 
            this.grpColorSettings.Controls.Add(this.txLayoutControl5);
            this.grpColorSettings.Location = new System.Drawing.Point(2, 2);
            this.grpColorSettings.Name = "grpColorSettings";
            this.grpColorSettings.Size = new System.Drawing.Size(229, 146);
            this.grpColorSettings.TabIndex = 10;
            this.grpColorSettings.Text = "Color Settings";
            // 
            // txLayoutControl5
            // 
            this.txLayoutControl5.AllowCustomizationMenu = false;
            this.txLayoutControl5.Controls.Add(this.cmdBackColorRestore);
            this.txLayoutControl5.Controls.Add(this.cmdForeColorRestore);
            this.txLayoutControl5.Controls.Add(this.clrBackColor);
            this.txLayoutControl5.Controls.Add(this.cmdDownTrendRestore);
            this.txLayoutControl5.Controls.Add(this.cmdUpTrendRestore);
            this.txLayoutControl5.Controls.Add(this.clrForeColor);
            this.txLayoutControl5.Controls.Add(this.clrDownTrend);
            this.txLayoutControl5.Controls.Add(this.clrUpTrend);
            this.txLayoutControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl5.Location = new System.Drawing.Point(2, 21);
            this.txLayoutControl5.Name = "txLayoutControl5";
            this.txLayoutControl5.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(464, 41, 250, 350);
            this.txLayoutControl5.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl5.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl5.Root = this.layoutControlGroup5;
            this.txLayoutControl5.Size = new System.Drawing.Size(225, 123);
            this.txLayoutControl5.TabIndex = 0;
            this.txLayoutControl5.Text = "txLayoutControl5";
            // 
            // cmdBackColorRestore
            // 
            this.cmdBackColorRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdBackColorRestore.Location = new System.Drawing.Point(196, 81);
            this.cmdBackColorRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdBackColorRestore.Name = "cmdBackColorRestore";
            this.cmdBackColorRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdBackColorRestore.StyleController = this.txLayoutControl5;
            this.cmdBackColorRestore.TabIndex = 16;
            this.cmdBackColorRestore.ToolTip = "Restore Default";
            this.cmdBackColorRestore.Click += new System.EventHandler(this.cmdBackColorRestore_Click);
            // 
            // cmdForeColorRestore
            // 
            this.cmdForeColorRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdForeColorRestore.Location = new System.Drawing.Point(196, 55);
            this.cmdForeColorRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdForeColorRestore.Name = "cmdForeColorRestore";
            this.cmdForeColorRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdForeColorRestore.StyleController = this.txLayoutControl5;
            this.cmdForeColorRestore.TabIndex = 16;
            this.cmdForeColorRestore.ToolTip = "Restore Default";
            this.cmdForeColorRestore.Click += new System.EventHandler(this.cmdForeColorRestore_Click);
            // 
            // clrBackColor
            // 
            this.clrBackColor.EditValue = System.Drawing.Color.Empty;
            this.clrBackColor.Location = new System.Drawing.Point(108, 81);
            this.clrBackColor.Name = "clrBackColor";
            this.clrBackColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrBackColor.Size = new System.Drawing.Size(84, 20);
            this.clrBackColor.StyleController = this.txLayoutControl5;
            this.clrBackColor.TabIndex = 13;
            // 
            // cmdDownTrendRestore
            // 
            this.cmdDownTrendRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdDownTrendRestore.Location = new System.Drawing.Point(196, 29);
            this.cmdDownTrendRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdDownTrendRestore.Name = "cmdDownTrendRestore";
            this.cmdDownTrendRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdDownTrendRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdDownTrendRestore.StyleController = this.txLayoutControl5;
            this.cmdDownTrendRestore.TabIndex = 13;
            this.cmdDownTrendRestore.ToolTip = "Restore Default";
            this.cmdDownTrendRestore.Click += new System.EventHandler(this.cmdDownTrendRestore_Click);
            // 
            // cmdUpTrendRestore
            // 
            this.cmdUpTrendRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdUpTrendRestore.Location = new System.Drawing.Point(196, 3);
            this.cmdUpTrendRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdUpTrendRestore.Name = "cmdUpTrendRestore";
            this.cmdUpTrendRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdUpTrendRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdUpTrendRestore.StyleController = this.txLayoutControl5;
            this.cmdUpTrendRestore.TabIndex = 13;
            this.cmdUpTrendRestore.ToolTip = "Restore Default";
            this.cmdUpTrendRestore.Click += new System.EventHandler(this.cmdUpTrendRestore_Click);
            // 
            // clrForeColor
            // 
            this.clrForeColor.EditValue = System.Drawing.Color.Empty;
            this.clrForeColor.Location = new System.Drawing.Point(108, 55);
            this.clrForeColor.Name = "clrForeColor";
            this.clrForeColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrForeColor.Size = new System.Drawing.Size(84, 20);
            this.clrForeColor.StyleController = this.txLayoutControl5;
            this.clrForeColor.TabIndex = 12;
            // 
            // clrDownTrend
            // 
            this.clrDownTrend.EditValue = System.Drawing.Color.Empty;
            this.clrDownTrend.Location = new System.Drawing.Point(108, 29);
            this.clrDownTrend.Name = "clrDownTrend";
            this.clrDownTrend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrDownTrend.Size = new System.Drawing.Size(84, 20);
            this.clrDownTrend.StyleController = this.txLayoutControl5;
            this.clrDownTrend.TabIndex = 10;
            // 
            // clrUpTrend
            // 
            this.clrUpTrend.EditValue = System.Drawing.Color.Empty;
            this.clrUpTrend.Location = new System.Drawing.Point(108, 3);
            this.clrUpTrend.Name = "clrUpTrend";
            this.clrUpTrend.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrUpTrend.Size = new System.Drawing.Size(84, 20);
            this.clrUpTrend.StyleController = this.txLayoutControl5;
            this.clrUpTrend.TabIndex = 8;
            // 
            // layoutControlGroup5
            // 
            this.layoutControlGroup5.CustomizationFormText = "layoutControlGroup5";
            this.layoutControlGroup5.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup5.GroupBordersVisible = false;
            this.layoutControlGroup5.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layUpTrendColor,
            this.layDownTrendColor,
            this.layForeColor,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layBackColor,
            this.layoutControlItem3,
            this.layoutControlItem5});
            this.layoutControlGroup5.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup5.Name = "Root";
            this.layoutControlGroup5.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup5.Size = new System.Drawing.Size(225, 123);
            this.layoutControlGroup5.Text = "Root";
            this.layoutControlGroup5.TextVisible = false;
            // 
            // layUpTrendColor
            // 
            this.layUpTrendColor.Control = this.clrUpTrend;
            this.layUpTrendColor.CustomizationFormText = "Up Trend Color";
            this.layUpTrendColor.Location = new System.Drawing.Point(0, 0);
            this.layUpTrendColor.Name = "layUpTrendColor";
            this.layUpTrendColor.Size = new System.Drawing.Size(193, 26);
            this.layUpTrendColor.Text = "Net change Positive";
            this.layUpTrendColor.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layDownTrendColor
            // 
            this.layDownTrendColor.Control = this.clrDownTrend;
            this.layDownTrendColor.CustomizationFormText = "Down Trend Color";
            this.layDownTrendColor.Location = new System.Drawing.Point(0, 26);
            this.layDownTrendColor.Name = "layDownTrendColor";
            this.layDownTrendColor.Size = new System.Drawing.Size(193, 26);
            this.layDownTrendColor.Text = "Net change Negative";
            this.layDownTrendColor.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layForeColor
            // 
            this.layForeColor.Control = this.clrForeColor;
            this.layForeColor.CustomizationFormText = "Foreground Color";
            this.layForeColor.Location = new System.Drawing.Point(0, 52);
            this.layForeColor.Name = "layForeColor";
            this.layForeColor.Size = new System.Drawing.Size(193, 26);
            this.layForeColor.Text = "Foreground Color";
            this.layForeColor.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdUpTrendRestore;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(193, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmdDownTrendRestore;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(193, 26);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layBackColor
            // 
            this.layBackColor.Control = this.clrBackColor;
            this.layBackColor.CustomizationFormText = "Background Color";
            this.layBackColor.Location = new System.Drawing.Point(0, 78);
            this.layBackColor.Name = "layBackColor";
            this.layBackColor.Size = new System.Drawing.Size(193, 43);
            this.layBackColor.Text = "Background Color";
            this.layBackColor.TextSize = new System.Drawing.Size(101, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmdForeColorRestore;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(193, 52);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cmdBackColorRestore;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(193, 78);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(30, 43);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layoutControlItem7,
            this.layoutControlItem14,
            this.layoutControlItem16,
            this.layoutControlItem19});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(423, 311);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.grpColorSettings;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(233, 150);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.grpFontSettings;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(233, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(190, 150);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.grpTextSettings;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 150);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(233, 161);
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.grpRowSettings;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(233, 150);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(190, 73);
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.txPanelControl1;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(233, 223);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(190, 88);
            this.layoutControlItem19.Text = "layoutControlItem19";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextToControlDistance = 0;
            this.layoutControlItem19.TextVisible = false;
            // 
            // XtraTickerPreference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "XtraTickerPreference";
            this.Size = new System.Drawing.Size(423, 311);
            this.Load += new System.EventHandler(this.XtraTickerPreference_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).EndInit();
            this.txPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl4)).EndInit();
            this.txLayoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpRowSettings)).EndInit();
            this.grpRowSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl3)).EndInit();
            this.txLayoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkShowArrow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRows.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTextSettings)).EndInit();
            this.grpTextSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl6)).EndInit();
            this.txLayoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTextOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTextOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpFontSettings)).EndInit();
            this.grpFontSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl2)).EndInit();
            this.txLayoutControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColorSettings)).EndInit();
            this.grpColorSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl5)).EndInit();
            this.txLayoutControl5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clrBackColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrForeColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrDownTrend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrUpTrend.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layUpTrendColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDownTrendColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layForeColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBackColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraEditors.GroupControl grpColorSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl5;
        private FenbeNor.BaseControls.Controls.CommandButton cmdBackColorRestore;
        private FenbeNor.BaseControls.Controls.CommandButton cmdForeColorRestore;
        private DevExpress.XtraEditors.ColorPickEdit clrBackColor;
        private FenbeNor.BaseControls.Controls.CommandButton cmdDownTrendRestore;
        private FenbeNor.BaseControls.Controls.CommandButton cmdUpTrendRestore;
        private DevExpress.XtraEditors.ColorPickEdit clrForeColor;
        private DevExpress.XtraEditors.ColorPickEdit clrDownTrend;
        private DevExpress.XtraEditors.ColorPickEdit clrUpTrend;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup5;
        private DevExpress.XtraLayout.LayoutControlItem layUpTrendColor;
        private DevExpress.XtraLayout.LayoutControlItem layDownTrendColor;
        private DevExpress.XtraLayout.LayoutControlItem layForeColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layBackColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.GroupControl grpFontSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl2;
        private FenbeNor.BaseControls.Controls.Label lblFontSize;
        private FenbeNor.BaseControls.Controls.Label lblFontStlye;
        private FenbeNor.BaseControls.Controls.Label lblFontName;
        private FenbeNor.BaseControls.Controls.CommandButton cmdFontDialog;
        private FenbeNor.BaseControls.Controls.CommandButton cmdFontRestore;
        private FenbeNor.BaseControls.Controls.CommandButton commandButton1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraEditors.GroupControl grpTextSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl6;
        private FenbeNor.BaseControls.Controls.Label lblSample;
        private DevExpress.XtraEditors.SpinEdit txtTextOption;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layTextOption;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraEditors.GroupControl grpRowSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl3;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRowsRestore;
        private DevExpress.XtraEditors.SpinEdit txtRows;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layRows;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private FenbeNor.BaseControls.Controls.TxPanelControl txPanelControl1;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl4;
        private FenbeNor.BaseControls.Controls.Label lblInfo;
        private FenbeNor.BaseControls.Controls.CommandButton cmdApply;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private FenbeNor.BaseControls.Controls.CheckBox chkShowArrow;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private FenbeNor.BaseControls.Controls.CommandButton cmdTextOptionRestore;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
    }
}
