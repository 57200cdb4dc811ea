namespace FenbeNor.BaseUI.Common
{
    partial class CtoDQueryCarryForward
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtoDQueryCarryForward));
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbScriptSearch = new FenbeNor.BaseControls.Controls.TxScriptSearch();
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.EndDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.StartDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbInvestorID = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.grdCtoD = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.EndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestorID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCtoD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmbScriptSearch);
            this.txLayoutControl1.Controls.Add(this.cmdRefresh);
            this.txLayoutControl1.Controls.Add(this.EndDate);
            this.txLayoutControl1.Controls.Add(this.StartDate);
            this.txLayoutControl1.Controls.Add(this.lblInvestorName);
            this.txLayoutControl1.Controls.Add(this.cmbInvestorID);
            this.txLayoutControl1.Controls.Add(this.grdCtoD);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(666, 286, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(700, 300);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmbScriptSearch
            // 
            this.cmbScriptSearch.EnableAutoFocus = false;
            this.cmbScriptSearch.Location = new System.Drawing.Point(2, 18);
            this.cmbScriptSearch.Margin = new System.Windows.Forms.Padding(0);
            this.cmbScriptSearch.Name = "cmbScriptSearch";
            this.cmbScriptSearch.Size = new System.Drawing.Size(326, 36);
            this.cmbScriptSearch.TabIndex = 2;
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("cmdRefresh.Image")));
            this.cmdRefresh.Location = new System.Drawing.Point(672, 16);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(26, 22);
            this.cmdRefresh.StyleController = this.txLayoutControl1;
            this.cmdRefresh.TabIndex = 6;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // EndDate
            // 
            this.EndDate.EditValue = null;
            this.EndDate.EnableAutoFocus = true;
            this.EndDate.Location = new System.Drawing.Point(572, 18);
            this.EndDate.Name = "EndDate";
            this.EndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.EndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.EndDate.Properties.DisplayFormat.FormatString = "MM/dd/yyyy";
            this.EndDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.EndDate.Properties.Mask.EditMask = "MM/dd/yyyy";
            this.EndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.EndDate.Size = new System.Drawing.Size(96, 20);
            this.EndDate.StyleController = this.txLayoutControl1;
            this.EndDate.TabIndex = 5;
            // 
            // StartDate
            // 
            this.StartDate.EditValue = null;
            this.StartDate.EnableAutoFocus = true;
            this.StartDate.Location = new System.Drawing.Point(472, 18);
            this.StartDate.Name = "StartDate";
            this.StartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.StartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.StartDate.Properties.DisplayFormat.FormatString = "MM/dd/yyyy";
            this.StartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.StartDate.Properties.Mask.EditMask = "MM/dd/yyyy";
            this.StartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.StartDate.Size = new System.Drawing.Size(96, 20);
            this.StartDate.StyleController = this.txLayoutControl1;
            this.StartDate.TabIndex = 4;
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Location = new System.Drawing.Point(12, 58);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(456, 13);
            this.lblInvestorName.StyleController = this.txLayoutControl1;
            this.lblInvestorName.TabIndex = 1;
            // 
            // cmbInvestorID
            // 
            this.cmbInvestorID.ActionObject = null;
            this.cmbInvestorID.AllowNewInvestor = false;
            this.cmbInvestorID.EnableAutoFocus = true;
            this.cmbInvestorID.Location = new System.Drawing.Point(332, 18);
            this.cmbInvestorID.Name = "cmbInvestorID";
            this.cmbInvestorID.Properties.AutoComplete = false;
            this.cmbInvestorID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestorID.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestorID.Properties.NullText = "";
            this.cmbInvestorID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestorID.Size = new System.Drawing.Size(136, 20);
            this.cmbInvestorID.StyleController = this.txLayoutControl1;
            this.cmbInvestorID.TabIndex = 3;
            this.cmbInvestorID.EditValueChanged += new System.EventHandler(this.cmbInvestorID_EditValueChanged);
            // 
            // grdCtoD
            // 
            this.grdCtoD.Appearance.HorizontalLines = true;
            this.grdCtoD.Appearance.VerticalLines = true;
            this.grdCtoD.DataConnection.AllowNew = false;
            this.grdCtoD.EnableBaloonToolTip = true;
            this.grdCtoD.EnableLayoutChangeNotification = false;
            this.grdCtoD.EnableOneTimeSort = false;
            this.grdCtoD.EnablePattrenNotification = false;
            this.grdCtoD.EnableToolTip = false;
            this.grdCtoD.ExportFieldDelimiter = ",";
            this.grdCtoD.ExportFieldWrapper = "\"";
            this.grdCtoD.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.grdCtoD.HeaderAutoStrech = false;
            this.grdCtoD.HideHeaderMenu = false;
            this.grdCtoD.HideScroolBars = false;
            this.grdCtoD.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.Hidden;
            this.grdCtoD.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.grdCtoD.Highlighting.Enabled = false;
            this.grdCtoD.Highlighting.Fading = false;
            this.grdCtoD.LayoutChanged = false;
            this.grdCtoD.LayoutChangeWarningCaptionResID = null;
            this.grdCtoD.LayoutChangeWarningResID = null;
            this.grdCtoD.LayoutFilePath = null;
            this.grdCtoD.Location = new System.Drawing.Point(2, 75);
            this.grdCtoD.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Contains;
            this.grdCtoD.Name = "grdCtoD";
            this.grdCtoD.NotifyRowChange = false;
            this.grdCtoD.RegularExpression = null;
            this.grdCtoD.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdCtoD.SearchField = null;
            this.grdCtoD.ShowNegative = true;
            this.grdCtoD.ShowZeroValue = true;
            this.grdCtoD.Size = new System.Drawing.Size(696, 223);
            this.grdCtoD.TabIndex = 1;
            this.grdCtoD.TabStop = false;
            this.grdCtoD.Text = "txGrid1";
            this.grdCtoD.Threadsafety.AsynchronousUpdates = false;
            this.grdCtoD.TreatTabAsNextRowNavigation = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.layoutControlItem5,
            this.emptySpaceItem3,
            this.emptySpaceItem1,
            this.emptySpaceItem4});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(700, 300);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grdCtoD;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 73);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(700, 227);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmbInvestorID;
            this.layoutControlItem6.CustomizationFormText = "Investor ID";
            this.layoutControlItem6.Location = new System.Drawing.Point(330, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(140, 56);
            this.layoutControlItem6.Text = "Investor ID";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.StartDate;
            this.layoutControlItem7.CustomizationFormText = "Start Date";
            this.layoutControlItem7.Location = new System.Drawing.Point(470, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(100, 56);
            this.layoutControlItem7.Text = "Start Date";
            this.layoutControlItem7.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem7.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.EndDate;
            this.layoutControlItem8.CustomizationFormText = "End Date";
            this.layoutControlItem8.Location = new System.Drawing.Point(570, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(100, 56);
            this.layoutControlItem8.Text = "End Date";
            this.layoutControlItem8.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem8.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.cmdRefresh;
            this.layoutControlItem9.ControlAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(670, 14);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(670, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(30, 14);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(30, 14);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(30, 14);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmbScriptSearch;
            this.layoutControlItem1.CustomizationFormText = "Symbol";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(330, 56);
            this.layoutControlItem1.Text = "Symbol";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(55, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblInvestorName;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(10, 56);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(460, 17);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(470, 56);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(230, 17);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(230, 17);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(230, 17);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 56);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(10, 17);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(670, 40);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(30, 16);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(30, 16);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(30, 16);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // CtoDQueryCarryForward
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "CtoDQueryCarryForward";
            this.Size = new System.Drawing.Size(700, 300);
            this.Load += new System.EventHandler(this.CtoDQueryCarryForward_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.EndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.EndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.StartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestorID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdCtoD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxGrid grdCtoD;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestorID;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private FenbeNor.BaseControls.Controls.TxDatePicker StartDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private FenbeNor.BaseControls.Controls.TxDatePicker EndDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRefresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.TxScriptSearch cmbScriptSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView MyScriptSearchView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
    }
}
