namespace FenbeNor.BaseUI.Common
{
    partial class nMarketDepthHeader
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
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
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
            this.btnRemoveAll = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnScriptSelect = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnInstrumentStatistics = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbLinkColor = new FenbeNor.BaseControls.Controls.TxLinkControl();
            this.btnDepthSell = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnDepthBuy = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.Depth_Refresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.ScriptSearch = new FenbeNor.BaseControls.Controls.TxScriptSearch();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.ScriptSearchView = new DevExpress.XtraGrid.Views.Grid.GridView();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptSearchView)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.btnRemoveAll);
            this.txLayoutControl1.Controls.Add(this.btnScriptSelect);
            this.txLayoutControl1.Controls.Add(this.btnInstrumentStatistics);
            this.txLayoutControl1.Controls.Add(this.cmbLinkColor);
            this.txLayoutControl1.Controls.Add(this.btnDepthSell);
            this.txLayoutControl1.Controls.Add(this.btnDepthBuy);
            this.txLayoutControl1.Controls.Add(this.Depth_Refresh);
            this.txLayoutControl1.Controls.Add(this.ScriptSearch);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(221, 143, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(425, 25);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Location = new System.Drawing.Point(336, 4);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(16, 20);
            this.btnRemoveAll.StyleController = this.txLayoutControl1;
            this.btnRemoveAll.TabIndex = 6;
            // 
            // btnScriptSelect
            // 
            this.btnScriptSelect.Location = new System.Drawing.Point(316, 4);
            this.btnScriptSelect.Name = "btnScriptSelect";
            this.btnScriptSelect.Size = new System.Drawing.Size(16, 20);
            this.btnScriptSelect.StyleController = this.txLayoutControl1;
            this.btnScriptSelect.TabIndex = 5;
            // 
            // btnInstrumentStatistics
            // 
            this.btnInstrumentStatistics.Location = new System.Drawing.Point(296, 4);
            this.btnInstrumentStatistics.Name = "btnInstrumentStatistics";
            this.btnInstrumentStatistics.Size = new System.Drawing.Size(16, 20);
            this.btnInstrumentStatistics.StyleController = this.txLayoutControl1;
            this.btnInstrumentStatistics.TabIndex = 4;
            // 
            // cmbLinkColor
            // 
            this.cmbLinkColor.EditValue = System.Drawing.Color.White;
            this.cmbLinkColor.Location = new System.Drawing.Point(356, 4);
            this.cmbLinkColor.Name = "cmbLinkColor";
            this.cmbLinkColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLinkColor.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbLinkColor.Properties.ShowColorDialog = false;
            this.cmbLinkColor.Properties.ShowCustomColors = false;
            this.cmbLinkColor.Properties.ShowSystemColors = false;
            this.cmbLinkColor.Size = new System.Drawing.Size(50, 20);
            this.cmbLinkColor.StyleController = this.txLayoutControl1;
            this.cmbLinkColor.TabIndex = 7;
            this.cmbLinkColor.EditValueChanged += new System.EventHandler(this.cmbLinkColor_EditValueChanged);
            // 
            // btnDepthSell
            // 
            this.btnDepthSell.Location = new System.Drawing.Point(276, 4);
            this.btnDepthSell.Name = "btnDepthSell";
            this.btnDepthSell.Size = new System.Drawing.Size(16, 20);
            this.btnDepthSell.StyleController = this.txLayoutControl1;
            this.btnDepthSell.TabIndex = 3;
            this.btnDepthSell.Tag = "SELL";
            this.btnDepthSell.Click += new System.EventHandler(this.btnDepthSell_Click);
            // 
            // btnDepthBuy
            // 
            this.btnDepthBuy.Location = new System.Drawing.Point(256, 4);
            this.btnDepthBuy.Name = "btnDepthBuy";
            this.btnDepthBuy.Size = new System.Drawing.Size(16, 20);
            this.btnDepthBuy.StyleController = this.txLayoutControl1;
            this.btnDepthBuy.TabIndex = 2;
            this.btnDepthBuy.Tag = "BUY";
            this.btnDepthBuy.Click += new System.EventHandler(this.btnDepthBuy_Click);
            // 
            // Depth_Refresh
            // 
            this.Depth_Refresh.Location = new System.Drawing.Point(236, 4);
            this.Depth_Refresh.Name = "Depth_Refresh";
            this.Depth_Refresh.Size = new System.Drawing.Size(16, 20);
            this.Depth_Refresh.StyleController = this.txLayoutControl1;
            this.Depth_Refresh.TabIndex = 1;
            this.Depth_Refresh.Click += new System.EventHandler(this.Depth_Refresh_Click);
            // 
            // ScriptSearch
            // 
            this.ScriptSearch.EnableAutoFocus = false;
            this.ScriptSearch.EnableAutoFocusOverride = false;
            this.ScriptSearch.Location = new System.Drawing.Point(2, 2);
            this.ScriptSearch.Margin = new System.Windows.Forms.Padding(0);
            this.ScriptSearch.Name = "ScriptSearch";
            this.ScriptSearch.Size = new System.Drawing.Size(230, 24);
            this.ScriptSearch.TabIndex = 0;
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
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(408, 28);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ScriptSearch;
            this.layoutControlItem1.CustomizationFormText = "Select Symbol";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 28);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(234, 28);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Select Symbol";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.Depth_Refresh;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(234, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem2.Size = new System.Drawing.Size(20, 28);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.btnDepthBuy;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(254, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem3.Size = new System.Drawing.Size(20, 28);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            this.layoutControlItem3.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.btnDepthSell;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(274, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem4.Size = new System.Drawing.Size(20, 28);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            this.layoutControlItem4.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cmbLinkColor;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(354, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem5.Size = new System.Drawing.Size(54, 28);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnInstrumentStatistics;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(294, 0);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem6.Size = new System.Drawing.Size(20, 28);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.btnScriptSelect;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(314, 0);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem7.Size = new System.Drawing.Size(20, 28);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.btnRemoveAll;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(334, 0);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(20, 28);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // ScriptSearchView
            // 
            this.ScriptSearchView.FixedLineWidth = 1;
            this.ScriptSearchView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.ScriptSearchView.Name = "ScriptSearchView";
            this.ScriptSearchView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
            this.ScriptSearchView.OptionsBehavior.AutoExpandAllGroups = true;
            this.ScriptSearchView.OptionsBehavior.Editable = false;
            this.ScriptSearchView.OptionsCustomization.AllowColumnMoving = false;
            this.ScriptSearchView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.ScriptSearchView.OptionsView.ShowGroupPanel = false;
            this.ScriptSearchView.OptionsView.ShowIndicator = false;
            // 
            // nMarketDepthHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "nMarketDepthHeader";
            this.Size = new System.Drawing.Size(425, 25);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ScriptSearchView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxScriptSearch ScriptSearch;
        private DevExpress.XtraGrid.Views.Grid.GridView ScriptSearchView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.CommandButton Depth_Refresh;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.CommandButton btnDepthBuy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.CommandButton btnDepthSell;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.TxLinkControl cmbLinkColor;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private FenbeNor.BaseControls.Controls.CommandButton btnInstrumentStatistics;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private FenbeNor.BaseControls.Controls.CommandButton btnScriptSelect;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private FenbeNor.BaseControls.Controls.CommandButton btnRemoveAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
    }
}
