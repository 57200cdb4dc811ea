namespace FenbeNor.BaseUI.Common
{
    partial class OptionChainHeader
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column7 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.ExpDate = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.ScriptSearch = new FenbeNor.BaseControls.Controls.TxOptionChainScriptSearch();
            this.ScriptSearchView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.Depth_Refresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.OptionChainHeaderGrid = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ExpDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptSearch.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptSearchView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionChainHeaderGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.ExpDate);
            this.txLayoutControl1.Controls.Add(this.ScriptSearch);
            this.txLayoutControl1.Controls.Add(this.Depth_Refresh);
            this.txLayoutControl1.Controls.Add(this.OptionChainHeaderGrid);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(424, 81);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // ExpDate
            // 
            this.ExpDate.AllowNew = false;
            this.ExpDate.EnableAutoFocus = true;
            this.ExpDate.Location = new System.Drawing.Point(277, 2);
            this.ExpDate.Name = "ExpDate";
            this.ExpDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.ExpDate.Properties.NullText = "";
            this.ExpDate.Size = new System.Drawing.Size(120, 20);
            this.ExpDate.StyleController = this.txLayoutControl1;
            this.ExpDate.TabIndex = 1;
            this.ExpDate.EditValueChanged += new System.EventHandler(this.ExpDate_EditValueChanged);
            // 
            // ScriptSearch
            // 
            this.ScriptSearch.EnableAutoFocus = true;
            this.ScriptSearch.Location = new System.Drawing.Point(72, 2);
            this.ScriptSearch.Name = "ScriptSearch";
            this.ScriptSearch.Properties.NullText = "";
            this.ScriptSearch.Properties.PopupFilterMode = DevExpress.XtraEditors.PopupFilterMode.Contains;
            this.ScriptSearch.Properties.PopupFormSize = new System.Drawing.Size(131, 0);
            this.ScriptSearch.Properties.ShowClearButton = false;
            this.ScriptSearch.Properties.View = this.ScriptSearchView;
            this.ScriptSearch.Size = new System.Drawing.Size(131, 20);
            this.ScriptSearch.StyleController = this.txLayoutControl1;
            this.ScriptSearch.TabIndex = 0;
            this.ScriptSearch.EditValueChanged += new System.EventHandler(this.ScriptSearch_EditValueChanged);
            // 
            // ScriptSearchView
            // 
            this.ScriptSearchView.FixedLineWidth = 1;
            this.ScriptSearchView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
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
            // Depth_Refresh
            // 
            this.Depth_Refresh.Location = new System.Drawing.Point(401, 2);
            this.Depth_Refresh.Name = "Depth_Refresh";
            this.Depth_Refresh.Size = new System.Drawing.Size(21, 20);
            this.Depth_Refresh.StyleController = this.txLayoutControl1;
            this.Depth_Refresh.TabIndex = 2;
            this.Depth_Refresh.Click += new System.EventHandler(this.Depth_Refresh_Click);
            // 
            // OptionChainHeaderGrid
            // 
            this.OptionChainHeaderGrid.Appearance.ColumnPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.OptionChainHeaderGrid.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(29, 29, 29));
            this.OptionChainHeaderGrid.Appearance.GroupPanel = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.LightYellow, System.Drawing.Color.FromArgb(58, 58, 58), true, System.Drawing.Color.FromArgb(104, 104, 104), Dapfor.Net.Ui.GradientDirection.Vertical);
            this.OptionChainHeaderGrid.Appearance.GroupRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(29, 29, 29));
            this.OptionChainHeaderGrid.Appearance.HorizontalLines = true;
            this.OptionChainHeaderGrid.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.White, System.Drawing.Color.FromArgb(52, 52, 52));
            this.OptionChainHeaderGrid.Appearance.VerticalLines = true;
            this.OptionChainHeaderGrid.DataConnection.AllowEdit = false;
            this.OptionChainHeaderGrid.DataConnection.AllowNew = false;
            this.OptionChainHeaderGrid.EnableBaloonToolTip = true;
            this.OptionChainHeaderGrid.EnableLayoutChangeNotification = false;
            this.OptionChainHeaderGrid.EnableOneTimeSort = false;
            this.OptionChainHeaderGrid.EnablePattrenNotification = false;
            this.OptionChainHeaderGrid.EnableToolTip = false;
            this.OptionChainHeaderGrid.ExportFieldDelimiter = ",";
            this.OptionChainHeaderGrid.ExportFieldWrapper = "\"";
            this.OptionChainHeaderGrid.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.OptionChainHeaderGrid.HeaderAutoStrech = false;
            column1.Id = "Column 1";
            column1.Name = "Column 1";
            column1.Width = 60;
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
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Columns.Add(column4);
            header1.Columns.Add(column5);
            header1.Columns.Add(column6);
            header1.Columns.Add(column7);
            header1.Configurable = false;
            this.OptionChainHeaderGrid.Headers.Add(header1);
            this.OptionChainHeaderGrid.HideHeaderMenu = false;
            this.OptionChainHeaderGrid.HideScroolBars = false;
            this.OptionChainHeaderGrid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.OptionChainHeaderGrid.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.OptionChainHeaderGrid.Highlighting.Enabled = false;
            this.OptionChainHeaderGrid.Highlighting.Fading = false;
            this.OptionChainHeaderGrid.LayoutChanged = false;
            this.OptionChainHeaderGrid.LayoutChangeWarningCaptionResID = null;
            this.OptionChainHeaderGrid.LayoutChangeWarningResID = null;
            this.OptionChainHeaderGrid.LayoutFilePath = null;
            this.OptionChainHeaderGrid.Location = new System.Drawing.Point(2, 26);
            this.OptionChainHeaderGrid.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Contains;
            this.OptionChainHeaderGrid.Name = "OptionChainHeaderGrid";
            this.OptionChainHeaderGrid.NotifyRowChange = false;
            this.OptionChainHeaderGrid.RegularExpression = null;
            this.OptionChainHeaderGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.OptionChainHeaderGrid.SearchField = null;
            this.OptionChainHeaderGrid.ShowNegative = true;
            this.OptionChainHeaderGrid.ShowZeroValue = true;
            this.OptionChainHeaderGrid.Size = new System.Drawing.Size(420, 53);
            this.OptionChainHeaderGrid.TabIndex = 3;
            this.OptionChainHeaderGrid.Text = "txGrid1";
            this.OptionChainHeaderGrid.Threadsafety.AsynchronousUpdates = false;
            this.OptionChainHeaderGrid.TreatTabAsNextRowNavigation = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem1,
            this.layoutControlItem5});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(424, 81);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.OptionChainHeaderGrid;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(424, 57);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.Depth_Refresh;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(399, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ScriptSearch;
            this.layoutControlItem1.CustomizationFormText = "Select Symbol";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(205, 24);
            this.layoutControlItem1.Text = "Select Symbol";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(66, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ExpDate;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(205, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(194, 24);
            this.layoutControlItem5.Text = "Expiry Date";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(66, 13);
            // 
            // OptionChainHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OptionChainHeader";
            this.Size = new System.Drawing.Size(424, 81);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ExpDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptSearch.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptSearchView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.OptionChainHeaderGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxGrid OptionChainHeaderGrid;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.CommandButton Depth_Refresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.TxOptionChainScriptSearch ScriptSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraGrid.Views.Grid.GridView ScriptSearchView;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit ExpDate;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
    }
}
