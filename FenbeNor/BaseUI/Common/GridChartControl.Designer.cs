namespace FenbeNor.BaseUI.Common
{
    partial class GridChartControl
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
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cbLogarithmicBase = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chLogarithmic = new DevExpress.XtraEditors.CheckEdit();
            this.xChart = new FenbeNor.BaseControls.Controls.TxXtraChart();
            this.xGrid = new FenbeNor.BaseControls.Controls.TxXtraGrid();
            this.grdView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnToggle = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciToggle = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciGrid = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChart = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLogarithmic = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLogarithmicBase = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbLogarithmicBase.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLogarithmic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciToggle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLogarithmic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLogarithmicBase)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cbLogarithmicBase);
            this.txLayoutControl1.Controls.Add(this.chLogarithmic);
            this.txLayoutControl1.Controls.Add(this.xChart);
            this.txLayoutControl1.Controls.Add(this.xGrid);
            this.txLayoutControl1.Controls.Add(this.btnToggle);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(449, 152, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.lcgMain;
            this.txLayoutControl1.Size = new System.Drawing.Size(300, 200);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cbLogarithmicBase
            // 
            this.cbLogarithmicBase.Location = new System.Drawing.Point(226, 2);
            this.cbLogarithmicBase.Name = "cbLogarithmicBase";
            this.cbLogarithmicBase.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbLogarithmicBase.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbLogarithmicBase.Size = new System.Drawing.Size(72, 20);
            this.cbLogarithmicBase.StyleController = this.txLayoutControl1;
            this.cbLogarithmicBase.TabIndex = 2;
            this.cbLogarithmicBase.SelectedIndexChanged += new System.EventHandler(this.cbLogarithmicBase_SelectedIndexChanged);
            // 
            // chLogarithmic
            // 
            this.chLogarithmic.Location = new System.Drawing.Point(75, 2);
            this.chLogarithmic.Name = "chLogarithmic";
            this.chLogarithmic.Properties.Caption = "Enabled";
            this.chLogarithmic.Size = new System.Drawing.Size(63, 19);
            this.chLogarithmic.StyleController = this.txLayoutControl1;
            this.chLogarithmic.TabIndex = 1;
            this.chLogarithmic.CheckedChanged += new System.EventHandler(this.chLogarithmic_CheckedChanged);
            // 
            // xChart
            // 
            this.xChart.Location = new System.Drawing.Point(152, 28);
            this.xChart.Name = "xChart";
            this.xChart.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel1.LineVisible = true;
            this.xChart.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            this.xChart.Size = new System.Drawing.Size(146, 170);
            this.xChart.TabIndex = 4;
            // 
            // xGrid
            // 
            this.xGrid.Location = new System.Drawing.Point(2, 28);
            this.xGrid.MainView = this.grdView;
            this.xGrid.Name = "xGrid";
            this.xGrid.Size = new System.Drawing.Size(146, 170);
            this.xGrid.TabIndex = 3;
            this.xGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.grdView});
            // 
            // grdView
            // 
            this.grdView.GridControl = this.xGrid;
            this.grdView.Name = "grdView";
            // 
            // btnToggle
            // 
            this.btnToggle.Image = global::FenbeNor.BaseUI.Properties.Resources.chart_pie_separate;
            this.btnToggle.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
            this.btnToggle.Location = new System.Drawing.Point(2, 2);
            this.btnToggle.Name = "btnToggle";
            this.btnToggle.Size = new System.Drawing.Size(26, 22);
            this.btnToggle.StyleController = this.txLayoutControl1;
            this.btnToggle.TabIndex = 0;
            this.btnToggle.Text = "T";
            this.btnToggle.Click += new System.EventHandler(this.btnToggle_Click);
            // 
            // lcgMain
            // 
            this.lcgMain.CustomizationFormText = "layoutControlGroup1";
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciToggle,
            this.emptySpaceItem1,
            this.lciGrid,
            this.lciChart,
            this.lciLogarithmic,
            this.lciLogarithmicBase});
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "lcgMain";
            this.lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgMain.Size = new System.Drawing.Size(300, 200);
            this.lcgMain.Text = "lcgMain";
            this.lcgMain.TextVisible = false;
            // 
            // lciToggle
            // 
            this.lciToggle.Control = this.btnToggle;
            this.lciToggle.CustomizationFormText = "layoutControlItem1";
            this.lciToggle.Location = new System.Drawing.Point(0, 0);
            this.lciToggle.MaxSize = new System.Drawing.Size(30, 26);
            this.lciToggle.MinSize = new System.Drawing.Size(30, 26);
            this.lciToggle.Name = "lciToggle";
            this.lciToggle.Size = new System.Drawing.Size(30, 26);
            this.lciToggle.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciToggle.Text = "lciToggle";
            this.lciToggle.TextSize = new System.Drawing.Size(0, 0);
            this.lciToggle.TextToControlDistance = 0;
            this.lciToggle.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(30, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(43, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciGrid
            // 
            this.lciGrid.Control = this.xGrid;
            this.lciGrid.CustomizationFormText = "layoutControlItem2";
            this.lciGrid.Location = new System.Drawing.Point(0, 26);
            this.lciGrid.Name = "lciGrid";
            this.lciGrid.Size = new System.Drawing.Size(150, 174);
            this.lciGrid.Text = "lciGrid";
            this.lciGrid.TextSize = new System.Drawing.Size(0, 0);
            this.lciGrid.TextToControlDistance = 0;
            this.lciGrid.TextVisible = false;
            // 
            // lciChart
            // 
            this.lciChart.Control = this.xChart;
            this.lciChart.CustomizationFormText = "lciChart";
            this.lciChart.Location = new System.Drawing.Point(150, 26);
            this.lciChart.Name = "lciChart";
            this.lciChart.Size = new System.Drawing.Size(150, 174);
            this.lciChart.Text = "lciChart";
            this.lciChart.TextSize = new System.Drawing.Size(0, 0);
            this.lciChart.TextToControlDistance = 0;
            this.lciChart.TextVisible = false;
            // 
            // lciLogarithmic
            // 
            this.lciLogarithmic.Control = this.chLogarithmic;
            this.lciLogarithmic.CustomizationFormText = "layoutControlItem2";
            this.lciLogarithmic.Location = new System.Drawing.Point(73, 0);
            this.lciLogarithmic.MaxSize = new System.Drawing.Size(67, 23);
            this.lciLogarithmic.MinSize = new System.Drawing.Size(67, 23);
            this.lciLogarithmic.Name = "lciLogarithmic";
            this.lciLogarithmic.Size = new System.Drawing.Size(67, 26);
            this.lciLogarithmic.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLogarithmic.Text = "lciLogarithmic";
            this.lciLogarithmic.TextSize = new System.Drawing.Size(0, 0);
            this.lciLogarithmic.TextToControlDistance = 0;
            this.lciLogarithmic.TextVisible = false;
            // 
            // lciLogarithmicBase
            // 
            this.lciLogarithmicBase.Control = this.cbLogarithmicBase;
            this.lciLogarithmicBase.CustomizationFormText = "Logarithmic base";
            this.lciLogarithmicBase.Location = new System.Drawing.Point(140, 0);
            this.lciLogarithmicBase.MaxSize = new System.Drawing.Size(160, 0);
            this.lciLogarithmicBase.MinSize = new System.Drawing.Size(160, 24);
            this.lciLogarithmicBase.Name = "lciLogarithmicBase";
            this.lciLogarithmicBase.Size = new System.Drawing.Size(160, 26);
            this.lciLogarithmicBase.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciLogarithmicBase.Text = "Logarithmic base";
            this.lciLogarithmicBase.TextSize = new System.Drawing.Size(80, 13);
            // 
            // GridChartControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "GridChartControl";
            this.Size = new System.Drawing.Size(300, 200);
            this.Load += new System.EventHandler(this.GridChartControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbLogarithmicBase.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLogarithmic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.xGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciToggle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLogarithmic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLogarithmicBase)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private FenbeNor.BaseControls.Controls.CommandButton btnToggle;
        private DevExpress.XtraLayout.LayoutControlItem lciToggle;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.TxXtraChart xChart;
        private FenbeNor.BaseControls.Controls.TxXtraGrid xGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView grdView;
        private DevExpress.XtraLayout.LayoutControlItem lciGrid;
        private DevExpress.XtraLayout.LayoutControlItem lciChart;
        private DevExpress.XtraEditors.ComboBoxEdit cbLogarithmicBase;
        private DevExpress.XtraEditors.CheckEdit chLogarithmic;
        private DevExpress.XtraLayout.LayoutControlItem lciLogarithmic;
        private DevExpress.XtraLayout.LayoutControlItem lciLogarithmicBase;
    }
}
