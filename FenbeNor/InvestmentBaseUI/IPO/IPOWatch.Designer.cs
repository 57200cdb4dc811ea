namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class IPOWatch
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdCancel = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdApply = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.MarketWatchGrid = new FenbeNor.BaseControls.Controls.TxGrid();
            this.ipoDetails1 = new FenbeNor.InvestmentBaseUI.IPO.IPODetails();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layControl = new DevExpress.XtraLayout.LayoutControlItem();
            this.layIPODetails = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIPODetails)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmdCancel);
            this.txLayoutControl1.Controls.Add(this.cmdApply);
            this.txLayoutControl1.Controls.Add(this.MarketWatchGrid);
            this.txLayoutControl1.Controls.Add(this.ipoDetails1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(924, 234, 250, 444);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(633, 449);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(330, 425);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(112, 22);
            this.cmdCancel.StyleController = this.txLayoutControl1;
            this.cmdCancel.TabIndex = 1;
            this.cmdCancel.Text = "Cancel";
            // 
            // cmdApply
            // 
            this.cmdApply.Location = new System.Drawing.Point(213, 425);
            this.cmdApply.Name = "cmdApply";
            this.cmdApply.Size = new System.Drawing.Size(113, 22);
            this.cmdApply.StyleController = this.txLayoutControl1;
            this.cmdApply.TabIndex = 0;
            this.cmdApply.Text = "Apply";
            // 
            // MarketWatchGrid
            // 
            this.MarketWatchGrid.Appearance.HorizontalLines = true;
            this.MarketWatchGrid.Appearance.VerticalLines = true;
            this.MarketWatchGrid.DataConnection.AllowNew = false;
            this.MarketWatchGrid.EnableBaloonToolTip = true;
            this.MarketWatchGrid.EnableLayoutChangeNotification = true;
            this.MarketWatchGrid.EnableOneTimeSort = false;
            this.MarketWatchGrid.EnablePattrenNotification = false;
            this.MarketWatchGrid.EnableToolTip = false;
            this.MarketWatchGrid.ExportFieldDelimiter = ",";
            this.MarketWatchGrid.ExportFieldWrapper = "\"";
            this.MarketWatchGrid.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Static;
            this.MarketWatchGrid.HeaderAutoStrech = false;
            this.MarketWatchGrid.HideHeaderMenu = false;
            this.MarketWatchGrid.HideScroolBars = false;
            this.MarketWatchGrid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.Static;
            this.MarketWatchGrid.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Static;
            this.MarketWatchGrid.Highlighting.Enabled = false;
            this.MarketWatchGrid.Highlighting.Fading = false;
            this.MarketWatchGrid.LayoutChanged = false;
            this.MarketWatchGrid.LayoutChangeWarningCaptionResID = null;
            this.MarketWatchGrid.LayoutChangeWarningResID = null;
            this.MarketWatchGrid.LayoutFilePath = null;
            this.MarketWatchGrid.Location = new System.Drawing.Point(2, 2);
            this.MarketWatchGrid.MatchType = FenbeNor.ObjectFactory.SearchMatchType.MatchvaluesWithAdjacentPosition;
            this.MarketWatchGrid.Name = "MarketWatchGrid";
            this.MarketWatchGrid.NotifyRowChange = false;
            this.MarketWatchGrid.RegularExpression = null;
            this.MarketWatchGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.MarketWatchGrid.SearchField = null;
            this.MarketWatchGrid.ShowNegative = true;
            this.MarketWatchGrid.ShowZeroValue = true;
            this.MarketWatchGrid.Size = new System.Drawing.Size(629, 391);
            this.MarketWatchGrid.TabIndex = 2;
            this.MarketWatchGrid.Text = "txGrid1";
            this.MarketWatchGrid.Threadsafety.AsynchronousUpdates = false;
            this.MarketWatchGrid.Tooltips.Orientation = System.Drawing.ContentAlignment.TopLeft;
            this.MarketWatchGrid.TreatTabAsNextRowNavigation = false;
            this.MarketWatchGrid.SelectionChanged += new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.MarketWatchGrid_SelectionChanged);
            // 
            // ipoDetails1
            // 
            this.ipoDetails1.Location = new System.Drawing.Point(2, 397);
            this.ipoDetails1.Margin = new System.Windows.Forms.Padding(0);
            this.ipoDetails1.Name = "ipoDetails1";
            this.ipoDetails1.Size = new System.Drawing.Size(605, 250);
            this.ipoDetails1.TabIndex = 6;
            this.ipoDetails1.TabStop = false;
            this.ipoDetails1.Load += new System.EventHandler(this.ipoDetails1_Load);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlGroup2,
            this.layIPODetails});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(633, 449);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.MarketWatchGrid;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(633, 395);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Apply/Cancel";
            this.layoutControlGroup2.GroupBordersVisible = false;
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem3,
            this.emptySpaceItem1,
            this.emptySpaceItem2});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 423);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(633, 26);
            this.layoutControlGroup2.Text = "Apply/Cancel";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdApply;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(211, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(117, 26);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(117, 26);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(117, 26);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmdCancel;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(328, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(116, 26);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(116, 26);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(116, 26);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(444, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(189, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(211, 26);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layControl
            // 
            this.layControl.Control = this.ipoDetails1;
            this.layControl.CustomizationFormText = "layoutControlItem4";
            this.layControl.Location = new System.Drawing.Point(0, 0);
            this.layControl.MaxSize = new System.Drawing.Size(0, 254);
            this.layControl.MinSize = new System.Drawing.Size(104, 254);
            this.layControl.Name = "layControl";
            this.layControl.Size = new System.Drawing.Size(609, 254);
            this.layControl.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layControl.Text = "layIPODetails";
            this.layControl.TextSize = new System.Drawing.Size(0, 0);
            this.layControl.TextToControlDistance = 0;
            this.layControl.TextVisible = false;
            // 
            // layIPODetails
            // 
            this.layIPODetails.CustomizationFormText = "IPO Details";
            this.layIPODetails.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.layIPODetails.ExpandButtonVisible = true;
            this.layIPODetails.Expanded = false;
            this.layIPODetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layControl});
            this.layIPODetails.Location = new System.Drawing.Point(0, 395);
            this.layIPODetails.Name = "layIPODetails";
            this.layIPODetails.Size = new System.Drawing.Size(633, 28);
            this.layIPODetails.Text = "IPO Details";
            // 
            // IPOWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "IPOWatch";
            this.Size = new System.Drawing.Size(633, 449);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layIPODetails)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxGrid MarketWatchGrid;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCancel;
        private FenbeNor.BaseControls.Controls.CommandButton cmdApply;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private IPODetails ipoDetails1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layIPODetails;
        private DevExpress.XtraLayout.LayoutControlItem layControl;
    }
}
