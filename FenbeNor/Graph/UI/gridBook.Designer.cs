namespace FenbeNor.Graph.UI {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraCharts;
    using DevExpress.XtraEditors;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using FenbeNor.Graph.Utilities;
    using static FenbeNor.Graph.Utilities.Preferences;

    public partial class gridBook : DevExpress.XtraEditors.XtraUserControl {
        private bool _EnableLaunchQuote = true; // this flag enables the double click quotes

        string _ColName1 = "Symbol"; // Will serve as the label in the ChartLeftPage
        string _ColValue1 = "ChangePct"; // Will serve as the value of the slice
        string _ColName2 = "Symbol"; // Will serve as the label in the ChartRightPage
        string _ColValue2 = "ChangePct"; // Will serve as the value of the slice

        DevExpress.XtraWaitForm.ProgressPanel MyProgressPanel = new DevExpress.XtraWaitForm.ProgressPanel();

        private DevExpress.XtraGrid.GridControl _LeftPage;
        private DevExpress.XtraGrid.Views.Grid.GridView _LeftPageView;
        private DevExpress.XtraGrid.GridControl _RightPage;
        private DevExpress.XtraGrid.Views.Grid.GridView _RightPageView;

        #region Container

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel1 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            DevExpress.XtraCharts.SideBySideBarSeriesLabel sideBySideBarSeriesLabel2 = new DevExpress.XtraCharts.SideBySideBarSeriesLabel();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(gridBook));
            this.MyLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.chartRightPage = new DevExpress.XtraCharts.ChartControl();
            this.chartLeftPage = new DevExpress.XtraCharts.ChartControl();
            this.gridRightPage = new DevExpress.XtraGrid.GridControl();
            this.gridViewRightPage = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridLeftPage = new DevExpress.XtraGrid.GridControl();
            this.gridViewLeftPage = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.lcgMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lcgLeftPage = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGridLeftPage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChartLeftPage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgRightPage = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciGridRightPage = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciChartRightPage = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnLeftPageGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnLeftPagePie = new DevExpress.XtraEditors.SimpleButton();
            this.btnRightPageGrid = new DevExpress.XtraEditors.SimpleButton();
            this.btnRightPagePie = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).BeginInit();
            this.MyLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartRightPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartLeftPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRightPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRightPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLeftPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLeftPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLeftPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGridLeftPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChartLeftPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRightPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGridRightPage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChartRightPage)).BeginInit();
            this.SuspendLayout();
            // 
            // MyLayoutControl
            // 
            this.MyLayoutControl.Controls.Add(this.chartRightPage);
            this.MyLayoutControl.Controls.Add(this.chartLeftPage);
            this.MyLayoutControl.Controls.Add(this.gridRightPage);
            this.MyLayoutControl.Controls.Add(this.gridLeftPage);
            this.MyLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.MyLayoutControl.Name = "MyLayoutControl";
            this.MyLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(627, 112, 250, 350);
            this.MyLayoutControl.Root = this.lcgMain;
            this.MyLayoutControl.Size = new System.Drawing.Size(400, 300);
            this.MyLayoutControl.TabIndex = 0;
            this.MyLayoutControl.Text = "layoutControl1";
            // 
            // chartRightPage
            // 
            this.chartRightPage.Location = new System.Drawing.Point(205, 161);
            this.chartRightPage.Name = "chartRightPage";
            this.chartRightPage.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel1.LineVisible = true;
            this.chartRightPage.SeriesTemplate.Label = sideBySideBarSeriesLabel1;
            this.chartRightPage.Size = new System.Drawing.Size(190, 134);
            this.chartRightPage.TabIndex = 1;
            // 
            // chartLeftPage
            // 
            this.chartLeftPage.Location = new System.Drawing.Point(5, 161);
            this.chartLeftPage.Name = "chartLeftPage";
            this.chartLeftPage.SeriesSerializable = new DevExpress.XtraCharts.Series[0];
            sideBySideBarSeriesLabel2.LineVisible = true;
            this.chartLeftPage.SeriesTemplate.Label = sideBySideBarSeriesLabel2;
            this.chartLeftPage.Size = new System.Drawing.Size(190, 134);
            this.chartLeftPage.TabIndex = 1;
            // 
            // gridRightPage
            // 
            this.gridRightPage.Location = new System.Drawing.Point(205, 24);
            this.gridRightPage.MainView = this.gridViewRightPage;
            this.gridRightPage.Name = "gridRightPage";
            this.gridRightPage.Size = new System.Drawing.Size(190, 133);
            this.gridRightPage.TabIndex = 5;
            this.gridRightPage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewRightPage});
            // 
            // gridViewRightPage
            // 
            this.gridViewRightPage.GridControl = this.gridRightPage;
            this.gridViewRightPage.Name = "gridViewRightPage";
            // 
            // gridLeftPage
            // 
            this.gridLeftPage.Location = new System.Drawing.Point(5, 24);
            this.gridLeftPage.MainView = this.gridViewLeftPage;
            this.gridLeftPage.Name = "gridLeftPage";
            this.gridLeftPage.Size = new System.Drawing.Size(190, 133);
            this.gridLeftPage.TabIndex = 4;
            this.gridLeftPage.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewLeftPage});
            // 
            // gridViewLeftPage
            // 
            this.gridViewLeftPage.GridControl = this.gridLeftPage;
            this.gridViewLeftPage.Name = "gridViewLeftPage";
            // 
            // lcgMain
            // 
            this.lcgMain.CustomizationFormText = "layoutControlGroup1";
            this.lcgMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgMain.GroupBordersVisible = false;
            this.lcgMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lcgLeftPage,
            this.lcgRightPage});
            this.lcgMain.Location = new System.Drawing.Point(0, 0);
            this.lcgMain.Name = "lcgMain";
            this.lcgMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgMain.Size = new System.Drawing.Size(400, 300);
            this.lcgMain.Text = "lcgMain";
            this.lcgMain.TextVisible = false;
            // 
            // lcgLeftPage
            // 
            this.lcgLeftPage.CustomizationFormText = "LeftPage";
            this.lcgLeftPage.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGridLeftPage,
            this.lciChartLeftPage});
            this.lcgLeftPage.Location = new System.Drawing.Point(0, 0);
            this.lcgLeftPage.Name = "lcgLeftPage";
            this.lcgLeftPage.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgLeftPage.Size = new System.Drawing.Size(200, 300);
            this.lcgLeftPage.Text = "LeftPage";
            // 
            // lciGridLeftPage
            // 
            this.lciGridLeftPage.Control = this.gridLeftPage;
            this.lciGridLeftPage.CustomizationFormText = "layoutControlItem1";
            this.lciGridLeftPage.Location = new System.Drawing.Point(0, 0);
            this.lciGridLeftPage.Name = "lciGridLeftPage";
            this.lciGridLeftPage.Size = new System.Drawing.Size(194, 137);
            this.lciGridLeftPage.Text = "lciGridLeftPage";
            this.lciGridLeftPage.TextSize = new System.Drawing.Size(0, 0);
            this.lciGridLeftPage.TextToControlDistance = 0;
            this.lciGridLeftPage.TextVisible = false;
            // 
            // lciChartLeftPage
            // 
            this.lciChartLeftPage.Control = this.chartLeftPage;
            this.lciChartLeftPage.CustomizationFormText = "lciChartLeftPage";
            this.lciChartLeftPage.Location = new System.Drawing.Point(0, 137);
            this.lciChartLeftPage.Name = "lciChartLeftPage";
            this.lciChartLeftPage.Size = new System.Drawing.Size(194, 138);
            this.lciChartLeftPage.Text = "lciChartLeftPage";
            this.lciChartLeftPage.TextSize = new System.Drawing.Size(0, 0);
            this.lciChartLeftPage.TextToControlDistance = 0;
            this.lciChartLeftPage.TextVisible = false;
            // 
            // lcgRightPage
            // 
            this.lcgRightPage.CustomizationFormText = "RightPage";
            this.lcgRightPage.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciGridRightPage,
            this.lciChartRightPage});
            this.lcgRightPage.Location = new System.Drawing.Point(200, 0);
            this.lcgRightPage.Name = "lcgRightPage";
            this.lcgRightPage.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgRightPage.Size = new System.Drawing.Size(200, 300);
            this.lcgRightPage.Text = "RightPage";
            // 
            // lciGridRightPage
            // 
            this.lciGridRightPage.Control = this.gridRightPage;
            this.lciGridRightPage.CustomizationFormText = "layoutControlItem2";
            this.lciGridRightPage.Location = new System.Drawing.Point(0, 0);
            this.lciGridRightPage.Name = "lciGridRightPage";
            this.lciGridRightPage.Size = new System.Drawing.Size(194, 137);
            this.lciGridRightPage.Text = "lciGridRightPage";
            this.lciGridRightPage.TextSize = new System.Drawing.Size(0, 0);
            this.lciGridRightPage.TextToControlDistance = 0;
            this.lciGridRightPage.TextVisible = false;
            // 
            // lciChartRightPage
            // 
            this.lciChartRightPage.Control = this.chartRightPage;
            this.lciChartRightPage.CustomizationFormText = "lciChartRightPage";
            this.lciChartRightPage.Location = new System.Drawing.Point(0, 137);
            this.lciChartRightPage.Name = "lciChartRightPage";
            this.lciChartRightPage.Size = new System.Drawing.Size(194, 138);
            this.lciChartRightPage.Text = "lciChartRightPage";
            this.lciChartRightPage.TextSize = new System.Drawing.Size(0, 0);
            this.lciChartRightPage.TextToControlDistance = 0;
            this.lciChartRightPage.TextVisible = false;
            // 
            // btnLeftPageGrid
            // 
            this.btnLeftPageGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnLeftPageGrid.Image")));
            this.btnLeftPageGrid.Location = new System.Drawing.Point(128, 176);
            this.btnLeftPageGrid.Name = "btnLeftPageGrid";
            this.btnLeftPageGrid.Size = new System.Drawing.Size(24, 20);
            this.btnLeftPageGrid.TabIndex = 35;
            this.btnLeftPageGrid.ToolTip = "Show Tabular View";
            this.btnLeftPageGrid.Visible = false;
            // 
            // btnLeftPagePie
            // 
            this.btnLeftPagePie.Image = ((System.Drawing.Image)(resources.GetObject("btnLeftPagePie.Image")));
            this.btnLeftPagePie.Location = new System.Drawing.Point(157, 176);
            this.btnLeftPagePie.Name = "btnLeftPagePie";
            this.btnLeftPagePie.Size = new System.Drawing.Size(24, 20);
            this.btnLeftPagePie.TabIndex = 36;
            this.btnLeftPagePie.ToolTip = "Show Pie-Chart View";
            // 
            // btnRightPageGrid
            // 
            this.btnRightPageGrid.Image = ((System.Drawing.Image)(resources.GetObject("btnRightPageGrid.Image")));
            this.btnRightPageGrid.Location = new System.Drawing.Point(330, 176);
            this.btnRightPageGrid.Name = "btnRightPageGrid";
            this.btnRightPageGrid.Size = new System.Drawing.Size(24, 20);
            this.btnRightPageGrid.TabIndex = 38;
            this.btnRightPageGrid.ToolTip = "Show Tabular View";
            this.btnRightPageGrid.Visible = false;
            // 
            // btnRightPagePie
            // 
            this.btnRightPagePie.Image = ((System.Drawing.Image)(resources.GetObject("btnRightPagePie.Image")));
            this.btnRightPagePie.Location = new System.Drawing.Point(359, 176);
            this.btnRightPagePie.Name = "btnRightPagePie";
            this.btnRightPagePie.Size = new System.Drawing.Size(24, 20);
            this.btnRightPagePie.TabIndex = 37;
            this.btnRightPagePie.ToolTip = "Show Pie-Chart View";
            // 
            // gridBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnRightPageGrid);
            this.Controls.Add(this.btnRightPagePie);
            this.Controls.Add(this.btnLeftPagePie);
            this.Controls.Add(this.btnLeftPageGrid);
            this.Controls.Add(this.MyLayoutControl);
            this.Name = "gridBook";
            this.Size = new System.Drawing.Size(400, 300);
            this.Load += new System.EventHandler(this.GridBook_Load);
            this.Resize += new System.EventHandler(this.GridBook_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).EndInit();
            this.MyLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartRightPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(sideBySideBarSeriesLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chartLeftPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridRightPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewRightPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridLeftPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewLeftPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgLeftPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGridLeftPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChartLeftPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgRightPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGridRightPage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciChartRightPage)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl MyLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup lcgMain;
        private DevExpress.XtraGrid.GridControl gridLeftPage;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewLeftPage;
        private DevExpress.XtraLayout.LayoutControlItem lciGridLeftPage;
        private DevExpress.XtraGrid.GridControl gridRightPage;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewRightPage;
        private DevExpress.XtraLayout.LayoutControlItem lciGridRightPage;
        private DevExpress.XtraLayout.LayoutControlGroup lcgLeftPage;
        private DevExpress.XtraLayout.LayoutControlGroup lcgRightPage;
        private DevExpress.XtraCharts.ChartControl chartRightPage;
        private DevExpress.XtraCharts.ChartControl chartLeftPage;
        private DevExpress.XtraLayout.LayoutControlItem lciChartLeftPage;
        private DevExpress.XtraLayout.LayoutControlItem lciChartRightPage;
        private DevExpress.XtraEditors.SimpleButton btnLeftPageGrid;
        private DevExpress.XtraEditors.SimpleButton btnLeftPagePie;
        private DevExpress.XtraEditors.SimpleButton btnRightPageGrid;
        private DevExpress.XtraEditors.SimpleButton btnRightPagePie;

        #endregion

        public class Record {
            private string _Symbol;
            private string _uniqueSymbol;
            private string _companyName;
            private string _exchange;

            public Record(string Symbol, string companyName) {
                this._Symbol = Symbol;
                this._companyName = companyName;
            }

            public string Symbol {
                get { return _Symbol; }
            }

            public string CompanyName {
                get { return _companyName; }
            }
        }

        #region DEFINE EVENT

        // Declare events of delegate type ButtonClick.
        public event Commons.ButtonClick OnGvLeftPageClick;
        public event Commons.ButtonClick OnGvRightPageClick;

        #endregion

        #region PUBLIC Member

        public DevExpress.XtraGrid.GridControl LeftPage {
            get { return _LeftPage; }
            set { this._LeftPage = value; }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView LeftPageView {
            get { return _LeftPageView; }
            set { this._LeftPageView = value; }
        }

        public DevExpress.XtraGrid.GridControl RightPage {
            get { return _RightPage; }
            set { this._RightPage = value; }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView RightPageView {
            get { return _RightPageView; }
            set { this._RightPageView = value; }
        }

        public bool EnableLaunchQuote {
            get { return _EnableLaunchQuote; }
            set { this._EnableLaunchQuote = value; }
        }

        public bool EnableCharts {
            get { return _EnableCharts; }
            set { this._EnableCharts = value; }
        }

        public bool EnableSinglePage {
            get { return _EnableSinglePage; }
            set { this._EnableSinglePage = value; }
        }

        public string ColName1 {
            get { return _ColName1; }
            set { this._ColName1 = value; }
        }

        public string ColValue1 {
            get { return _ColValue1; }
            set { this._ColValue1 = value; }
        }

        public string ColName2 {
            get { return _ColName2; }
            set { this._ColName2 = value; }
        }

        public string ColValue2 {
            get { return _ColValue2; }
            set { this._ColValue2 = value; }
        }

        public string WsKey {
            get {return _WsKey;}
            set { _WsKey = value; }
        }

        #endregion PUBLIC Member

        #region gridBook (Constructor)

        public gridBook () {
            InitializeComponent();
            _LeftPage = this.gridLeftPage;
            _LeftPageView = this.gridViewLeftPage;
            _RightPage = this.gridRightPage;
            _RightPageView = this.gridViewRightPage;
        }
        #endregion

        #region Control_Load
        private void GridBook_Load (object sender, EventArgs e) {
            DevExpress.XtraGrid.Views.Grid.GridView leftView = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridLeftPage.MainView;
            leftView.OptionsMenu.EnableColumnMenu = XtraOptions.xGridOptionsMenu;
            leftView.OptionsMenu.EnableGroupPanelMenu = XtraOptions.xGridOptionsMenu;
            leftView.OptionsMenu.EnableFooterMenu = XtraOptions.xGridOptionsMenu;
            leftView.OptionsView.ShowGroupPanel = XtraOptions.xGridOptionsView;
            leftView.OptionsBehavior.Editable = XtraOptions.xGridOptionsBehavior;
            leftView.OptionsCustomization.AllowColumnMoving = XtraOptions.XGridOptionsCustomization;

            DevExpress.XtraGrid.Views.Grid.GridView rightView = (DevExpress.XtraGrid.Views.Grid.GridView)this.gridRightPage.MainView;
            rightView.OptionsMenu.EnableColumnMenu = XtraOptions.xGridOptionsMenu;
            rightView.OptionsMenu.EnableGroupPanelMenu = XtraOptions.xGridOptionsMenu;
            rightView.OptionsMenu.EnableFooterMenu = XtraOptions.xGridOptionsMenu;
            rightView.OptionsView.ShowGroupPanel = XtraOptions.xGridOptionsView;
            rightView.OptionsBehavior.Editable = XtraOptions.xGridOptionsBehavior;
            rightView.OptionsCustomization.AllowColumnMoving = XtraOptions.XGridOptionsCustomization;

            if (this._EnableSinglePage) {
                this.lcgLeftPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                this.lcgRightPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

                this.btnRightPageGrid.Visible = false;
                this.btnRightPagePie.Visible = false;
            }
            
            // Charts enabled or not
            if (!_EnableCharts) {
                this.btnLeftPagePie.Visible = false;
                this.btnRightPagePie.Visible = false;
            }
            else {
                this.lcgLeftPage.ExpandButtonVisible = true; // << ---- Let it visible to have the lcgLeftPage collapsble
                this.lcgRightPage.ExpandButtonVisible = true; // << ---- Let it visible to have the lcgRightPage collapsble
            }
                        
            this.btnLeftPageGrid.Visible = false;
            this.btnRightPageGrid.Visible = false;
            this.lciChartLeftPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lciChartRightPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.MyLayoutControl.AllowCustomizationMenu = false;

            leftView.DoubleClick += new EventHandler(gvLeftPage_DoubleClick);
            rightView.DoubleClick += new EventHandler(gvRightPage_DoubleClick);
            leftView.Click += new EventHandler(gvLeftPage_Click);
            rightView.Click += new EventHandler(gvRightPage_Click);
            btnLeftPageGrid.Click += new EventHandler(btnLeftPageGrid_Click);
            btnRightPageGrid.Click += new EventHandler(btnRightPageGrid_Click);
            btnLeftPagePie.Click += new EventHandler(btnLeftPagePie_Click);
            btnRightPagePie.Click += new EventHandler(btnRightPagePie_Click);
            return;
        }
        #endregion

        #region GridView Events

        private void gvLeftPage_Click(object sender, EventArgs e) {
            GridView view = (GridView)sender;
            Point pt = ((GridControl)view.GridControl).PointToClient(MousePosition);
            GridHitInfo info = view.CalcHitInfo(pt);

            if (info.InRow || info.InRowCell) {
                if (info.Column != null) {
                    // This will serve the gvLeftPage_Click event of the main form.
                    if (this.OnGvLeftPageClick != null) {
                        this.OnGvLeftPageClick(sender, e);
                    }
                }
            }
        }

        private void gvRightPage_Click(object sender, EventArgs e) {
            GridView view = (GridView)sender;
            Point pt = ((GridControl)view.GridControl).PointToClient(MousePosition);
            GridHitInfo info = view.CalcHitInfo(pt);

            if (info.InRow || info.InRowCell) {
                if (info.Column != null) {
                    // This will serve the gvRightPage_Click event of the main form.
                    if (this.OnGvRightPageClick != null) {
                        this.OnGvRightPageClick(sender, e);
                    }
                }
            }
        }

        private void gvLeftPage_DoubleClick(object sender, EventArgs e) {
            if (_EnableLaunchQuote) {
                GridView gv = (GridView)sender;
                Point pt = ((GridControl)gv.GridControl).PointToClient(MousePosition);
                GridHitInfo info = gv.CalcHitInfo(pt);

                if (info.InRow || info.InRowCell) {
                    if (info.Column != null) {
                        Object AppForm = Commons.GetMdiContainer((Control)base.Parent);
                        if (AppForm != null) {
                            LaunchQuote(sender, AppForm as Form);
                        }
                    } // End of if (info.Column != null)
                }
            } // End of if (EnableLaunchQuote)
        }

        private void gvRightPage_DoubleClick(object sender, EventArgs e) {
            if (_EnableLaunchQuote) {
                GridView gv = (GridView)sender;
                Point pt = ((GridControl)gv.GridControl).PointToClient(MousePosition);
                GridHitInfo info = gv.CalcHitInfo(pt);

                if (info.InRow || info.InRowCell) {
                    if (info.Column != null) {
                        Object AppForm = Commons.GetMdiContainer((Control)base.Parent);
                        if (AppForm != null) {
                            LaunchQuote (sender, AppForm as Form);
                        }
                    } // End of if (info.Column != null)
                }
            } // End of if (EnableLaunchQuote)
        }

        #endregion GridView Events

        #region ButtonClick Events

        private void btnLeftPagePie_Click(object sender, EventArgs e) {
            this.lcgMain.BeginUpdate();

            this.btnLeftPageGrid.Visible = true;
            this.btnLeftPagePie.Visible = false;
            this.lciGridLeftPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lciChartLeftPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            UpdateLeftPieChart();

            this.lcgMain.EndUpdate();
        }

        public void UpdateLeftPieChart () {
            if (this.InvokeRequired) this.Invoke((MethodInvoker) delegate() {Commons.UpdatePieChart(gridLeftPage.MainView as ColumnView, chartLeftPage, _LeftPageView.Tag.ToString() + " " + lcgLeftPage.Text, _ColName1, _ColValue1, PieExplodeMode.MaxValue); });
            else Commons.UpdatePieChart(gridLeftPage.MainView as ColumnView, chartLeftPage, _LeftPageView.Tag.ToString() + " " + lcgLeftPage.Text, _ColName1, _ColValue1, PieExplodeMode.MaxValue);
        }


        private void btnRightPagePie_Click(object sender, EventArgs e) {
            this.lcgMain.BeginUpdate();

            this.btnRightPageGrid.Visible = true;
            this.btnRightPagePie.Visible = false;
            this.lciGridRightPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lciChartRightPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            UpdateRightPieChart();

            this.lcgMain.EndUpdate();
        }

        public void UpdateRightPieChart() {
            if (this.InvokeRequired) this.Invoke((MethodInvoker)delegate() { Commons.UpdatePieChart(gridRightPage.MainView as ColumnView, chartRightPage, _RightPageView.Tag.ToString() + " " + lcgRightPage.Text, _ColName2, _ColValue2, PieExplodeMode.MinValue); });
            else Commons.UpdatePieChart(gridRightPage.MainView as ColumnView, chartRightPage, _RightPageView.Tag.ToString() + " " + lcgRightPage.Text, _ColName2, _ColValue2, PieExplodeMode.MinValue);
        }

        private void btnLeftPageGrid_Click(object sender, EventArgs e) {
            this.lcgMain.BeginUpdate();
            this.btnLeftPageGrid.Visible = false;
            this.btnLeftPagePie.Visible = true;
            this.lciGridLeftPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.lciChartLeftPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lcgMain.EndUpdate();
        }

        private void btnRightPageGrid_Click(object sender, EventArgs e) {
            this.lcgMain.BeginUpdate();
            this.btnRightPageGrid.Visible = false;
            this.btnRightPagePie.Visible = true;
            this.lciGridRightPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            this.lciChartRightPage.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            this.lcgMain.EndUpdate();
        }

        #endregion ButtonClick Events

        private void LaunchQuote(object sender, Form ParentForm) {
            //--This procedure will launch a "Quote for Equity" screen
            GridView gv = sender as GridView;
            if (gv.RowCount > 0) {
                // Specify necessary date before calling the DoRowDoubleClick
                Commons.QuoteInput.Product = "EQUITY";

                Commons.QuoteInput.Exchange = gv.Tag.ToString();
                Commons.QuoteInput.Symbol = gv.GetFocusedRowCellValue("Symbol").ToString();
                Commons.QuoteInput.FromDate = "";
                Commons.QuoteInput.ToDate = "";
                this._WsKey = Commons.QuoteInput.WsKey;

                Commons.QuoteInput.DoRowDoubleClick(ParentForm, sender, this._WsKey);
            } // End of if (gv.RowCount > 0)
        }

        #region Settors
        public void SetTitles(string LeftPageTitle, string RightPageTitle) {
            this.lcgLeftPage.Text = LeftPageTitle;
            this.lcgRightPage.Text = RightPageTitle;
            if (LeftPageTitle.Trim() == String.Empty) this.lcgLeftPage.GroupBordersVisible = false;
            if (RightPageTitle.Trim() == String.Empty) this.lcgRightPage.GroupBordersVisible = false;
        }

        string _WsKey;
        private bool _EnableCharts;
        private bool _EnableSinglePage;

        #endregion Settors

        private void GridBook_Resize(object sender, EventArgs e) {
            btnLeftPageGrid.Left = lcgLeftPage.Bounds.Left; 
            btnLeftPageGrid.Top = lcgLeftPage.Bounds.Top + 2;

            btnLeftPagePie.Left = lcgLeftPage.Bounds.Left; 
            btnLeftPagePie.Top = lcgLeftPage.Bounds.Top + 2;

            btnRightPageGrid.Left = lcgRightPage.Bounds.Left; 
            btnRightPageGrid.Top = lcgRightPage.Bounds.Top + 2;

            btnRightPagePie.Left = lcgRightPage.Bounds.Left; 
            btnRightPagePie.Top = lcgRightPage.Bounds.Top + 2;
        }
    }   // End of gridBook
}
