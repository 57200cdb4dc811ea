namespace FenbeNor.BaseUI.DALVEVIK.Market
{
    partial class TickerTapePreference
    {
        private System.ComponentModel.IContainer components = null;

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
            this.grpRollSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl3 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdShiftRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtShiftOffset = new DevExpress.XtraEditors.SpinEdit();
            this.cmdDirectonRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdOffsetRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdBaselineRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdScrollRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.optDirection = new DevExpress.XtraEditors.RadioGroup();
            this.txtScrollOffset = new DevExpress.XtraEditors.SpinEdit();
            this.chkScroll = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.txtBaseline = new DevExpress.XtraEditors.SpinEdit();
            this.chkShowArrow = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmdArrowRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem15 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem21 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem22 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOffset = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem24 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem25 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem26 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOffsetRestore = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem28 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layShift = new DevExpress.XtraLayout.LayoutControlItem();
            this.layShiftRestore = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpTextSettings = new DevExpress.XtraEditors.GroupControl();
            this.txLayoutControl6 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdTextOptionRestore = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.lblSample = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txtTextOption = new DevExpress.XtraEditors.SpinEdit();
            this.txPanelControl1 = new FenbeNor.BaseControls.Controls.TxPanelControl();
            this.txLayoutControl4 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblInfo = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdApply = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup4 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem17 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem18 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup6 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layTextOption = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem13 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem20 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem19 = new DevExpress.XtraLayout.LayoutControlItem();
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
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpRollSettings)).BeginInit();
            this.grpRollSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl3)).BeginInit();
            this.txLayoutControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtShiftOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.optDirection.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScrollOffset.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScroll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseline.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowArrow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOffsetRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShift)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShiftRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTextSettings)).BeginInit();
            this.grpTextSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl6)).BeginInit();
            this.txLayoutControl6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTextOption.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).BeginInit();
            this.txPanelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl4)).BeginInit();
            this.txLayoutControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTextOption)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).BeginInit();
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
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.grpRollSettings);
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
            this.txLayoutControl1.TabIndex = 1;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // grpRollSettings
            // 
            this.grpRollSettings.Controls.Add(this.txLayoutControl3);
            this.grpRollSettings.Location = new System.Drawing.Point(235, 138);
            this.grpRollSettings.Name = "grpRollSettings";
            this.grpRollSettings.Size = new System.Drawing.Size(186, 171);
            this.grpRollSettings.TabIndex = 12;
            this.grpRollSettings.Text = "Roll Settings";
            // 
            // txLayoutControl3
            // 
            this.txLayoutControl3.AllowCustomizationMenu = false;
            this.txLayoutControl3.Controls.Add(this.cmdShiftRestore);
            this.txLayoutControl3.Controls.Add(this.txtShiftOffset);
            this.txLayoutControl3.Controls.Add(this.cmdDirectonRestore);
            this.txLayoutControl3.Controls.Add(this.cmdOffsetRestore);
            this.txLayoutControl3.Controls.Add(this.cmdBaselineRestore);
            this.txLayoutControl3.Controls.Add(this.cmdScrollRestore);
            this.txLayoutControl3.Controls.Add(this.optDirection);
            this.txLayoutControl3.Controls.Add(this.txtScrollOffset);
            this.txLayoutControl3.Controls.Add(this.chkScroll);
            this.txLayoutControl3.Controls.Add(this.txtBaseline);
            this.txLayoutControl3.Controls.Add(this.chkShowArrow);
            this.txLayoutControl3.Controls.Add(this.cmdArrowRestore);
            this.txLayoutControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl3.Location = new System.Drawing.Point(2, 21);
            this.txLayoutControl3.Name = "txLayoutControl3";
            this.txLayoutControl3.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(695, 111, 250, 350);
            this.txLayoutControl3.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl3.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl3.Root = this.layoutControlGroup3;
            this.txLayoutControl3.Size = new System.Drawing.Size(182, 148);
            this.txLayoutControl3.TabIndex = 0;
            this.txLayoutControl3.Text = "txLayoutControl3";
            // 
            // cmdShiftRestore
            // 
            this.cmdShiftRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdShiftRestore.Location = new System.Drawing.Point(137, 107);
            this.cmdShiftRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdShiftRestore.Name = "cmdShiftRestore";
            this.cmdShiftRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdShiftRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdShiftRestore.StyleController = this.txLayoutControl3;
            this.cmdShiftRestore.TabIndex = 21;
            this.cmdShiftRestore.ToolTip = "Restore Default";
            this.cmdShiftRestore.Click += new System.EventHandler(this.cmdShiftRestore_Click);
            // 
            // txtShiftOffset
            // 
            this.txtShiftOffset.EditValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtShiftOffset.EnterMoveNextControl = true;
            this.txtShiftOffset.Location = new System.Drawing.Point(49, 107);
            this.txtShiftOffset.Name = "txtShiftOffset";
            this.txtShiftOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtShiftOffset.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtShiftOffset.Properties.IsFloatValue = false;
            this.txtShiftOffset.Properties.Mask.EditMask = "N00";
            this.txtShiftOffset.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.txtShiftOffset.Properties.MinValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.txtShiftOffset.Size = new System.Drawing.Size(84, 20);
            this.txtShiftOffset.StyleController = this.txLayoutControl3;
            this.txtShiftOffset.TabIndex = 20;
            // 
            // cmdDirectonRestore
            // 
            this.cmdDirectonRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdDirectonRestore.Location = new System.Drawing.Point(137, 133);
            this.cmdDirectonRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdDirectonRestore.Name = "cmdDirectonRestore";
            this.cmdDirectonRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdDirectonRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdDirectonRestore.StyleController = this.txLayoutControl3;
            this.cmdDirectonRestore.TabIndex = 23;
            this.cmdDirectonRestore.ToolTip = "Restore Default";
            this.cmdDirectonRestore.Click += new System.EventHandler(this.cmdDirectonRestore_Click);
            // 
            // cmdOffsetRestore
            // 
            this.cmdOffsetRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdOffsetRestore.Location = new System.Drawing.Point(137, 81);
            this.cmdOffsetRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdOffsetRestore.Name = "cmdOffsetRestore";
            this.cmdOffsetRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdOffsetRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdOffsetRestore.StyleController = this.txLayoutControl3;
            this.cmdOffsetRestore.TabIndex = 19;
            this.cmdOffsetRestore.ToolTip = "Restore Default";
            this.cmdOffsetRestore.Click += new System.EventHandler(this.cmdOffsetRestore_Click);
            // 
            // cmdBaselineRestore
            // 
            this.cmdBaselineRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdBaselineRestore.Location = new System.Drawing.Point(137, 55);
            this.cmdBaselineRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdBaselineRestore.Name = "cmdBaselineRestore";
            this.cmdBaselineRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdBaselineRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdBaselineRestore.StyleController = this.txLayoutControl3;
            this.cmdBaselineRestore.TabIndex = 17;
            this.cmdBaselineRestore.ToolTip = "Restore Default";
            this.cmdBaselineRestore.Click += new System.EventHandler(this.cmdBaselineRestore_Click);
            // 
            // cmdScrollRestore
            // 
            this.cmdScrollRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdScrollRestore.Location = new System.Drawing.Point(137, 29);
            this.cmdScrollRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdScrollRestore.Name = "cmdScrollRestore";
            this.cmdScrollRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdScrollRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdScrollRestore.StyleController = this.txLayoutControl3;
            this.cmdScrollRestore.TabIndex = 15;
            this.cmdScrollRestore.ToolTip = "Restore Default";
            this.cmdScrollRestore.Click += new System.EventHandler(this.cmdScrollRestore_Click);
            // 
            // optDirection
            // 
            this.optDirection.Location = new System.Drawing.Point(49, 133);
            this.optDirection.Name = "optDirection";
            this.optDirection.Size = new System.Drawing.Size(84, 22);
            this.optDirection.StyleController = this.txLayoutControl3;
            this.optDirection.TabIndex = 22;
            // 
            // txtScrollOffset
            // 
            this.txtScrollOffset.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtScrollOffset.EnterMoveNextControl = true;
            this.txtScrollOffset.Location = new System.Drawing.Point(49, 81);
            this.txtScrollOffset.Name = "txtScrollOffset";
            this.txtScrollOffset.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtScrollOffset.Properties.Increment = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtScrollOffset.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtScrollOffset.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            this.txtScrollOffset.Size = new System.Drawing.Size(84, 20);
            this.txtScrollOffset.StyleController = this.txLayoutControl3;
            this.txtScrollOffset.TabIndex = 18;
            // 
            // chkScroll
            // 
            this.chkScroll.EnableAutoFocus = true;
            this.chkScroll.Location = new System.Drawing.Point(3, 29);
            this.chkScroll.Name = "chkScroll";
            this.chkScroll.Properties.Caption = "Scroll";
            this.chkScroll.Size = new System.Drawing.Size(130, 19);
            this.chkScroll.StyleController = this.txLayoutControl3;
            this.chkScroll.TabIndex = 14;
            // 
            // txtBaseline
            // 
            this.txtBaseline.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtBaseline.EnterMoveNextControl = true;
            this.txtBaseline.Location = new System.Drawing.Point(49, 55);
            this.txtBaseline.Name = "txtBaseline";
            this.txtBaseline.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtBaseline.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtBaseline.Properties.MaxValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtBaseline.Size = new System.Drawing.Size(84, 20);
            this.txtBaseline.StyleController = this.txLayoutControl3;
            this.txtBaseline.TabIndex = 16;
            // 
            // chkShowArrow
            // 
            this.chkShowArrow.EnableAutoFocus = true;
            this.chkShowArrow.Location = new System.Drawing.Point(3, 3);
            this.chkShowArrow.Name = "chkShowArrow";
            this.chkShowArrow.Properties.Caption = "Arrow";
            this.chkShowArrow.Size = new System.Drawing.Size(130, 19);
            this.chkShowArrow.StyleController = this.txLayoutControl3;
            this.chkShowArrow.TabIndex = 12;
            // 
            // cmdArrowRestore
            // 
            this.cmdArrowRestore.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.Refresh_16x16;
            this.cmdArrowRestore.Location = new System.Drawing.Point(137, 3);
            this.cmdArrowRestore.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdArrowRestore.Name = "cmdArrowRestore";
            this.cmdArrowRestore.Padding = new System.Windows.Forms.Padding(2);
            this.cmdArrowRestore.Size = new System.Drawing.Size(26, 22);
            this.cmdArrowRestore.StyleController = this.txLayoutControl3;
            this.cmdArrowRestore.TabIndex = 13;
            this.cmdArrowRestore.ToolTip = "Restore Default";
            this.cmdArrowRestore.Click += new System.EventHandler(this.cmdArrowRestore_Click);
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup6";
            this.layoutControlGroup3.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup3.GroupBordersVisible = false;
            this.layoutControlGroup3.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem15,
            this.layoutControlItem9,
            this.layoutControlItem21,
            this.layoutControlItem22,
            this.layOffset,
            this.layoutControlItem24,
            this.layoutControlItem25,
            this.layoutControlItem26,
            this.layOffsetRestore,
            this.layoutControlItem28,
            this.layShift,
            this.layShiftRestore});
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup3.Name = "Root";
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup3.Size = new System.Drawing.Size(166, 158);
            this.layoutControlGroup3.Text = "Root";
            this.layoutControlGroup3.TextVisible = false;
            // 
            // layoutControlItem15
            // 
            this.layoutControlItem15.Control = this.cmdArrowRestore;
            this.layoutControlItem15.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem15.Location = new System.Drawing.Point(134, 0);
            this.layoutControlItem15.Name = "layoutControlItem4";
            this.layoutControlItem15.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem15.Text = "layoutControlItem4";
            this.layoutControlItem15.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem15.TextToControlDistance = 0;
            this.layoutControlItem15.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkShowArrow;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem21
            // 
            this.layoutControlItem21.Control = this.txtBaseline;
            this.layoutControlItem21.CustomizationFormText = "Baseline";
            this.layoutControlItem21.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem21.Name = "layoutControlItem21";
            this.layoutControlItem21.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem21.Text = "Baseline";
            this.layoutControlItem21.TextSize = new System.Drawing.Size(42, 13);
            // 
            // layoutControlItem22
            // 
            this.layoutControlItem22.Control = this.chkScroll;
            this.layoutControlItem22.CustomizationFormText = "layoutControlItem22";
            this.layoutControlItem22.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem22.Name = "layoutControlItem22";
            this.layoutControlItem22.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem22.Text = "layoutControlItem22";
            this.layoutControlItem22.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem22.TextToControlDistance = 0;
            this.layoutControlItem22.TextVisible = false;
            // 
            // layOffset
            // 
            this.layOffset.Control = this.txtScrollOffset;
            this.layOffset.CustomizationFormText = "Offset";
            this.layOffset.Location = new System.Drawing.Point(0, 78);
            this.layOffset.Name = "layOffset";
            this.layOffset.Size = new System.Drawing.Size(134, 26);
            this.layOffset.Text = "Offset";
            this.layOffset.TextSize = new System.Drawing.Size(42, 13);
            // 
            // layoutControlItem24
            // 
            this.layoutControlItem24.Control = this.optDirection;
            this.layoutControlItem24.CustomizationFormText = "Direction";
            this.layoutControlItem24.Location = new System.Drawing.Point(0, 130);
            this.layoutControlItem24.Name = "layoutControlItem24";
            this.layoutControlItem24.Size = new System.Drawing.Size(134, 26);
            this.layoutControlItem24.Text = "Direction";
            this.layoutControlItem24.TextSize = new System.Drawing.Size(42, 13);
            // 
            // layoutControlItem25
            // 
            this.layoutControlItem25.Control = this.cmdScrollRestore;
            this.layoutControlItem25.CustomizationFormText = "layoutControlItem25";
            this.layoutControlItem25.Location = new System.Drawing.Point(134, 26);
            this.layoutControlItem25.Name = "layoutControlItem25";
            this.layoutControlItem25.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem25.Text = "layoutControlItem25";
            this.layoutControlItem25.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem25.TextToControlDistance = 0;
            this.layoutControlItem25.TextVisible = false;
            // 
            // layoutControlItem26
            // 
            this.layoutControlItem26.Control = this.cmdBaselineRestore;
            this.layoutControlItem26.CustomizationFormText = "layoutControlItem26";
            this.layoutControlItem26.Location = new System.Drawing.Point(134, 52);
            this.layoutControlItem26.Name = "layoutControlItem26";
            this.layoutControlItem26.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem26.Text = "layoutControlItem26";
            this.layoutControlItem26.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem26.TextToControlDistance = 0;
            this.layoutControlItem26.TextVisible = false;
            // 
            // layOffsetRestore
            // 
            this.layOffsetRestore.Control = this.cmdOffsetRestore;
            this.layOffsetRestore.CustomizationFormText = "layoutControlItem27";
            this.layOffsetRestore.Location = new System.Drawing.Point(134, 78);
            this.layOffsetRestore.Name = "layoutControlItem27";
            this.layOffsetRestore.Size = new System.Drawing.Size(30, 26);
            this.layOffsetRestore.Text = "layoutControlItem27";
            this.layOffsetRestore.TextSize = new System.Drawing.Size(0, 0);
            this.layOffsetRestore.TextToControlDistance = 0;
            this.layOffsetRestore.TextVisible = false;
            // 
            // layoutControlItem28
            // 
            this.layoutControlItem28.Control = this.cmdDirectonRestore;
            this.layoutControlItem28.CustomizationFormText = "layoutControlItem28";
            this.layoutControlItem28.Location = new System.Drawing.Point(134, 130);
            this.layoutControlItem28.Name = "layoutControlItem28";
            this.layoutControlItem28.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem28.Text = "layoutControlItem28";
            this.layoutControlItem28.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem28.TextToControlDistance = 0;
            this.layoutControlItem28.TextVisible = false;
            // 
            // layShift
            // 
            this.layShift.Control = this.txtShiftOffset;
            this.layShift.CustomizationFormText = "Shift";
            this.layShift.Location = new System.Drawing.Point(0, 104);
            this.layShift.Name = "layShift";
            this.layShift.Size = new System.Drawing.Size(134, 26);
            this.layShift.Text = "Shift";
            this.layShift.TextSize = new System.Drawing.Size(42, 13);
            // 
            // layShiftRestore
            // 
            this.layShiftRestore.Control = this.cmdShiftRestore;
            this.layShiftRestore.CustomizationFormText = "layoutControlItem30";
            this.layShiftRestore.Location = new System.Drawing.Point(134, 104);
            this.layShiftRestore.Name = "layoutControlItem30";
            this.layShiftRestore.Size = new System.Drawing.Size(30, 26);
            this.layShiftRestore.Text = "layoutControlItem30";
            this.layShiftRestore.TextSize = new System.Drawing.Size(0, 0);
            this.layShiftRestore.TextToControlDistance = 0;
            this.layShiftRestore.TextVisible = false;
            // 
            // grpTextSettings
            // 
            this.grpTextSettings.Controls.Add(this.txLayoutControl6);
            this.grpTextSettings.Location = new System.Drawing.Point(2, 138);
            this.grpTextSettings.Name = "grpTextSettings";
            this.grpTextSettings.Size = new System.Drawing.Size(229, 171);
            this.grpTextSettings.TabIndex = 11;
            this.grpTextSettings.Text = "Symbol option Settings";
            // 
            // txLayoutControl6
            // 
            this.txLayoutControl6.AllowCustomizationMenu = false;
            this.txLayoutControl6.Controls.Add(this.cmdTextOptionRestore);
            this.txLayoutControl6.Controls.Add(this.lblSample);
            this.txLayoutControl6.Controls.Add(this.txtTextOption);
            this.txLayoutControl6.Controls.Add(this.txPanelControl1);
            this.txLayoutControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl6.Location = new System.Drawing.Point(2, 21);
            this.txLayoutControl6.Name = "txLayoutControl6";
            this.txLayoutControl6.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(550, 109, 250, 350);
            this.txLayoutControl6.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl6.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl6.Root = this.layoutControlGroup6;
            this.txLayoutControl6.Size = new System.Drawing.Size(225, 148);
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
            this.cmdTextOptionRestore.TabIndex = 11;
            this.cmdTextOptionRestore.ToolTip = "Restore Default";
            this.cmdTextOptionRestore.Click += new System.EventHandler(this.cmdTextOptionRestore_Click);
            // 
            // lblSample
            // 
            this.lblSample.Appearance.Font = new System.Drawing.Font("Tahoma", 7.25F);
            this.lblSample.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.lblSample.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblSample.Location = new System.Drawing.Point(3, 29);
            this.lblSample.Name = "lblSample";
            this.lblSample.Size = new System.Drawing.Size(219, 46);
            this.lblSample.StyleController = this.txLayoutControl6;
            this.lblSample.TabIndex = 9;
            this.lblSample.Text = "<sample text>";
            // 
            // txtTextOption
            // 
            this.txtTextOption.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTextOption.EnterMoveNextControl = true;
            this.txtTextOption.Location = new System.Drawing.Point(76, 3);
            this.txtTextOption.Name = "txtTextOption";
            this.txtTextOption.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTextOption.Properties.IsFloatValue = false;
            this.txtTextOption.Properties.Mask.EditMask = "N00";
            this.txtTextOption.Properties.MaxValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.txtTextOption.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.txtTextOption.Size = new System.Drawing.Size(116, 20);
            this.txtTextOption.StyleController = this.txLayoutControl6;
            this.txtTextOption.TabIndex = 10;
            this.txtTextOption.EditValueChanged += new System.EventHandler(this.txtTextOption_EditValueChanged);
            // 
            // txPanelControl1
            // 
            this.txPanelControl1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.txPanelControl1.Appearance.Options.UseBackColor = true;
            this.txPanelControl1.Controls.Add(this.txLayoutControl4);
            this.txPanelControl1.Location = new System.Drawing.Point(3, 79);
            this.txPanelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.txPanelControl1.LookAndFeel.UseWindowsXPTheme = true;
            this.txPanelControl1.Margin = new System.Windows.Forms.Padding(0);
            this.txPanelControl1.Name = "txPanelControl1";
            this.txPanelControl1.Size = new System.Drawing.Size(219, 66);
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
            this.txLayoutControl4.Size = new System.Drawing.Size(215, 62);
            this.txLayoutControl4.TabIndex = 0;
            this.txLayoutControl4.Text = "txLayoutControl4";
            // 
            // lblInfo
            // 
            this.lblInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 7.5F);
            this.lblInfo.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblInfo.Location = new System.Drawing.Point(2, 28);
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(211, 24);
            this.lblInfo.StyleController = this.txLayoutControl4;
            this.lblInfo.TabIndex = 13;
            this.lblInfo.Text = "ALERT: Apply may clear the ticks displayed on the Ticker before applying settings!";
            // 
            // cmdApply
            // 
            this.cmdApply.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.asterisk_orange;
            this.cmdApply.Location = new System.Drawing.Point(115, 2);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(98, 22);
            this.cmdApply.StyleController = this.txLayoutControl4;
            this.cmdApply.TabIndex = 24;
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
            this.layoutControlGroup4.Size = new System.Drawing.Size(215, 62);
            this.layoutControlGroup4.Text = "Root";
            this.layoutControlGroup4.TextVisible = false;
            // 
            // layoutControlItem17
            // 
            this.layoutControlItem17.Control = this.cmdApply;
            this.layoutControlItem17.CustomizationFormText = "layoutControlItem13";
            this.layoutControlItem17.Location = new System.Drawing.Point(113, 0);
            this.layoutControlItem17.Name = "layoutControlItem13";
            this.layoutControlItem17.Size = new System.Drawing.Size(102, 26);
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
            this.emptySpaceItem2.Size = new System.Drawing.Size(113, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem5";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem18
            // 
            this.layoutControlItem18.Control = this.lblInfo;
            this.layoutControlItem18.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem18.Location = new System.Drawing.Point(0, 26);
            this.layoutControlItem18.Name = "layoutControlItem14";
            this.layoutControlItem18.Size = new System.Drawing.Size(215, 36);
            this.layoutControlItem18.Text = "layoutControlItem14";
            this.layoutControlItem18.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem18.TextToControlDistance = 0;
            this.layoutControlItem18.TextVisible = false;
            // 
            // layoutControlGroup6
            // 
            this.layoutControlGroup6.CustomizationFormText = "layoutControlGroup6";
            this.layoutControlGroup6.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup6.GroupBordersVisible = false;
            this.layoutControlGroup6.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layTextOption,
            this.layoutControlItem13,
            this.layoutControlItem20,
            this.layoutControlItem19});
            this.layoutControlGroup6.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup6.Name = "Root";
            this.layoutControlGroup6.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup6.Size = new System.Drawing.Size(225, 148);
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
            this.layoutControlItem13.MinSize = new System.Drawing.Size(14, 17);
            this.layoutControlItem13.Name = "layoutControlItem7";
            this.layoutControlItem13.Size = new System.Drawing.Size(223, 50);
            this.layoutControlItem13.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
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
            // layoutControlItem19
            // 
            this.layoutControlItem19.Control = this.txPanelControl1;
            this.layoutControlItem19.CustomizationFormText = "layoutControlItem19";
            this.layoutControlItem19.Location = new System.Drawing.Point(0, 76);
            this.layoutControlItem19.Name = "layoutControlItem19";
            this.layoutControlItem19.Size = new System.Drawing.Size(223, 70);
            this.layoutControlItem19.Text = "layoutControlItem19";
            this.layoutControlItem19.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem19.TextToControlDistance = 0;
            this.layoutControlItem19.TextVisible = false;
            // 
            // grpFontSettings
            // 
            this.grpFontSettings.Controls.Add(this.txLayoutControl2);
            this.grpFontSettings.Location = new System.Drawing.Point(235, 2);
            this.grpFontSettings.Name = "grpFontSettings";
            this.grpFontSettings.Size = new System.Drawing.Size(186, 132);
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
            this.txLayoutControl2.Size = new System.Drawing.Size(182, 109);
            this.txLayoutControl2.TabIndex = 0;
            this.txLayoutControl2.Text = "txLayoutControl2";
            // 
            // lblFontSize
            // 
            this.lblFontSize.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFontSize.Location = new System.Drawing.Point(3, 63);
            this.lblFontSize.Name = "lblFontSize";
            this.lblFontSize.Size = new System.Drawing.Size(176, 13);
            this.lblFontSize.StyleController = this.txLayoutControl2;
            this.lblFontSize.TabIndex = 12;
            this.lblFontSize.Text = "Size:";
            // 
            // lblFontStlye
            // 
            this.lblFontStlye.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFontStlye.Location = new System.Drawing.Point(3, 46);
            this.lblFontStlye.Name = "lblFontStlye";
            this.lblFontStlye.Size = new System.Drawing.Size(176, 13);
            this.lblFontStlye.StyleController = this.txLayoutControl2;
            this.lblFontStlye.TabIndex = 12;
            this.lblFontStlye.Text = "Style:";
            // 
            // lblFontName
            // 
            this.lblFontName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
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
            this.cmdFontDialog.TabIndex = 8;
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
            this.cmdFontRestore.TabIndex = 9;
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
            this.layoutControlGroup2.Size = new System.Drawing.Size(182, 109);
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
            this.emptySpaceItem4.Size = new System.Drawing.Size(180, 30);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // grpColorSettings
            // 
            this.grpColorSettings.Controls.Add(this.txLayoutControl5);
            this.grpColorSettings.Location = new System.Drawing.Point(2, 2);
            this.grpColorSettings.Name = "grpColorSettings";
            this.grpColorSettings.Size = new System.Drawing.Size(229, 132);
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
            this.txLayoutControl5.Size = new System.Drawing.Size(225, 109);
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
            this.cmdBackColorRestore.TabIndex = 7;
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
            this.cmdForeColorRestore.TabIndex = 5;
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
            this.clrBackColor.TabIndex = 6;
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
            this.cmdDownTrendRestore.TabIndex = 3;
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
            this.cmdUpTrendRestore.TabIndex = 1;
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
            this.clrForeColor.TabIndex = 4;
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
            this.clrDownTrend.TabIndex = 2;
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
            this.clrUpTrend.TabIndex = 0;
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
            this.layoutControlGroup5.Size = new System.Drawing.Size(225, 109);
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
            this.layBackColor.Size = new System.Drawing.Size(193, 29);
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
            this.layoutControlItem5.Size = new System.Drawing.Size(30, 29);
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
            this.layoutControlItem16});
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
            this.layoutControlItem4.Size = new System.Drawing.Size(233, 136);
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
            this.layoutControlItem7.Size = new System.Drawing.Size(190, 136);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem14
            // 
            this.layoutControlItem14.Control = this.grpTextSettings;
            this.layoutControlItem14.CustomizationFormText = "layoutControlItem14";
            this.layoutControlItem14.Location = new System.Drawing.Point(0, 136);
            this.layoutControlItem14.Name = "layoutControlItem14";
            this.layoutControlItem14.Size = new System.Drawing.Size(233, 175);
            this.layoutControlItem14.Text = "layoutControlItem14";
            this.layoutControlItem14.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem14.TextToControlDistance = 0;
            this.layoutControlItem14.TextVisible = false;
            // 
            // layoutControlItem16
            // 
            this.layoutControlItem16.Control = this.grpRollSettings;
            this.layoutControlItem16.CustomizationFormText = "layoutControlItem16";
            this.layoutControlItem16.Location = new System.Drawing.Point(233, 136);
            this.layoutControlItem16.Name = "layoutControlItem16";
            this.layoutControlItem16.Size = new System.Drawing.Size(190, 175);
            this.layoutControlItem16.Text = "layoutControlItem16";
            this.layoutControlItem16.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem16.TextToControlDistance = 0;
            this.layoutControlItem16.TextVisible = false;
            // 
            // TickerTapePreference
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "TickerTapePreference";
            this.Size = new System.Drawing.Size(423, 311);
            this.Load += new System.EventHandler(this.TickerTapePreference_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpRollSettings)).EndInit();
            this.grpRollSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl3)).EndInit();
            this.txLayoutControl3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtShiftOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.optDirection.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScrollOffset.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkScroll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtBaseline.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShowArrow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem21)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem22)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem25)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem26)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOffsetRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShift)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShiftRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpTextSettings)).EndInit();
            this.grpTextSettings.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl6)).EndInit();
            this.txLayoutControl6.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtTextOption.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPanelControl1)).EndInit();
            this.txPanelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl4)).EndInit();
            this.txLayoutControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTextOption)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem20)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem19)).EndInit();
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
            this.ResumeLayout(false);
        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxPanelControl txPanelControl1;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl4;
        private FenbeNor.BaseControls.Controls.Label lblInfo;
        private FenbeNor.BaseControls.Controls.CommandButton cmdApply;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem17;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem18;
        private DevExpress.XtraEditors.GroupControl grpRollSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl3;
        private FenbeNor.BaseControls.Controls.CheckBox chkShowArrow;
        private FenbeNor.BaseControls.Controls.CommandButton cmdArrowRestore;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem15;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraEditors.GroupControl grpTextSettings;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl6;
        private FenbeNor.BaseControls.Controls.CommandButton cmdTextOptionRestore;
        private FenbeNor.BaseControls.Controls.Label lblSample;
        private DevExpress.XtraEditors.SpinEdit txtTextOption;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup6;
        private DevExpress.XtraLayout.LayoutControlItem layTextOption;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem20;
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
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem16;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem19;
        private DevExpress.XtraEditors.SpinEdit txtScrollOffset;
        private FenbeNor.BaseControls.Controls.CheckBox chkScroll;
        private DevExpress.XtraEditors.SpinEdit txtBaseline;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem21;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem22;
        private DevExpress.XtraLayout.LayoutControlItem layOffset;
        private DevExpress.XtraEditors.RadioGroup optDirection;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem24;
        private FenbeNor.BaseControls.Controls.CommandButton cmdDirectonRestore;
        private FenbeNor.BaseControls.Controls.CommandButton cmdOffsetRestore;
        private FenbeNor.BaseControls.Controls.CommandButton cmdBaselineRestore;
        private FenbeNor.BaseControls.Controls.CommandButton cmdScrollRestore;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem25;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem26;
        private DevExpress.XtraLayout.LayoutControlItem layOffsetRestore;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem28;
        private DevExpress.XtraEditors.SpinEdit txtShiftOffset;
        private DevExpress.XtraLayout.LayoutControlItem layShift;
        private FenbeNor.BaseControls.Controls.CommandButton cmdShiftRestore;
        private DevExpress.XtraLayout.LayoutControlItem layShiftRestore;
    }
}
