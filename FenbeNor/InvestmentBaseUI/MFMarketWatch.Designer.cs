namespace FenbeNor.InvestmentBaseUI
{
    partial class MFMarketWatch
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.mfWatchHeader1 = new FenbeNor.InvestmentBaseUI.MFWatchHeader();
            this.MarketWatchGrid = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem1 = new DevExpress.XtraLayout.SplitterItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.mfWatchHeader1);
            this.txLayoutControl1.Controls.Add(this.MarketWatchGrid);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(386, 129, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(840, 646);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // mfWatchHeader1
            // 
            this.mfWatchHeader1.Location = new System.Drawing.Point(2, 2);
            this.mfWatchHeader1.Name = "mfWatchHeader1";
            this.mfWatchHeader1.Size = new System.Drawing.Size(836, 52);
            this.mfWatchHeader1.TabIndex = 0;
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
            this.MarketWatchGrid.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.MarketWatchGrid.HeaderAutoStrech = false;
            this.MarketWatchGrid.HideHeaderMenu = false;
            this.MarketWatchGrid.HideScroolBars = false;
            this.MarketWatchGrid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ShowOnOver;
            this.MarketWatchGrid.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Pattrens;
            this.MarketWatchGrid.Highlighting.Enabled = false;
            this.MarketWatchGrid.Highlighting.Fading = false;
            this.MarketWatchGrid.LayoutChanged = false;
            this.MarketWatchGrid.LayoutChangeWarningCaptionResID = null;
            this.MarketWatchGrid.LayoutChangeWarningResID = null;
            this.MarketWatchGrid.LayoutFilePath = null;
            this.MarketWatchGrid.Location = new System.Drawing.Point(2, 58);
            this.MarketWatchGrid.MatchType = FenbeNor.ObjectFactory.SearchMatchType.ContainsChar;
            this.MarketWatchGrid.Name = "MarketWatchGrid";
            this.MarketWatchGrid.NotifyRowChange = false;
            this.MarketWatchGrid.RegularExpression = null;
            this.MarketWatchGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.MarketWatchGrid.SearchField = null;
            this.MarketWatchGrid.ShowNegative = true;
            this.MarketWatchGrid.ShowZeroValue = true;
            this.MarketWatchGrid.Size = new System.Drawing.Size(836, 581);
            this.MarketWatchGrid.TabIndex = 1;
            this.MarketWatchGrid.TabStop = false;
            this.MarketWatchGrid.Text = "txGrid1";
            this.MarketWatchGrid.Threadsafety.AsynchronousUpdates = false;
            this.MarketWatchGrid.Tooltips.Orientation = System.Drawing.ContentAlignment.TopLeft;
            this.MarketWatchGrid.SelectionChanged += new System.EventHandler<Dapfor.Net.Ui.GridRowEventArgs>(this.MarketWatchGrid_SelectionChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.splitterItem1,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(840, 646);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.MarketWatchGrid;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 60);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(840, 585);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // splitterItem1
            // 
            this.splitterItem1.AllowHotTrack = true;
            this.splitterItem1.CustomizationFormText = "splitterItem1";
            this.splitterItem1.Location = new System.Drawing.Point(0, 641);
            this.splitterItem1.Name = "splitterItem1";
            this.splitterItem1.Size = new System.Drawing.Size(840, 5);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.mfWatchHeader1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 60);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 60);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(840, 60);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // MFMarketWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MFMarketWatch";
            this.Size = new System.Drawing.Size(840, 646);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MarketWatchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxGrid MarketWatchGrid;
        private FenbeNor.InvestmentBaseUI.MFWatchHeader mfWatchHeader1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.SplitterItem splitterItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
