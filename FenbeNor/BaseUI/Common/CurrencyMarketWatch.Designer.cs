namespace FenbeNor.BaseUI.Common
{
    partial class CurrencyMarketWatch
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.layMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.layGrpMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.grdWatch = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.grpOrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lblScriptCount = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.QuickOrderEntry = new DepthOrderEntry();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.txBarManager = new FenbeNor.BaseControls.Controls.TxBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.txContextMenu = new FenbeNor.BaseControls.Controls.TxPopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWatch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.lblScriptCount);
            this.layMain.Controls.Add(this.QuickOrderEntry);
            this.layMain.Controls.Add(this.grdWatch);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Name = "layMain";
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.Root = this.layGrpMain;
            this.layMain.Size = new System.Drawing.Size(936, 518);
            this.layMain.TabIndex = 0;
            this.layMain.Text = "txLayoutControl1";
            // 
            // layGrpMain
            // 
            this.layGrpMain.CustomizationFormText = "layGrpMain";
            this.layGrpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layGrpMain.GroupBordersVisible = false;
            this.layGrpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.grpOrderEntry,
            this.layoutControlItem3});
            this.layGrpMain.Location = new System.Drawing.Point(0, 0);
            this.layGrpMain.Name = "layGrpMain";
            this.layGrpMain.Size = new System.Drawing.Size(936, 518);
            this.layGrpMain.Text = "layGrpMain";
            this.layGrpMain.TextVisible = false;
            // 
            // grdWatch
            // 
            this.grdWatch.Appearance.HorizontalLines = true;
            this.grdWatch.Appearance.VerticalLines = true;
            this.grdWatch.DataConnection.AllowNew = false;
            this.grdWatch.EnableBaloonToolTip = true;
            this.grdWatch.EnableLayoutChangeNotification = false;
            this.grdWatch.EnableOneTimeSort = false;
            this.grdWatch.EnablePattrenNotification = false;
            this.grdWatch.EnableToolTip = false;
            this.grdWatch.ExportFieldDelimiter = ",";
            this.grdWatch.ExportFieldWrapper = "\"";
            this.grdWatch.HeaderAutoStrech = false;
            this.grdWatch.HideHeaderMenu = false;
            this.grdWatch.HideScroolBars = false;
            this.grdWatch.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.grdWatch.Highlighting.Enabled = false;
            this.grdWatch.Highlighting.Fading = false;
            this.grdWatch.LayoutChanged = false;
            this.grdWatch.LayoutChangeWarningCaptionResID = null;
            this.grdWatch.LayoutChangeWarningResID = null;
            this.grdWatch.LayoutFilePath = null;
            this.grdWatch.Location = new System.Drawing.Point(12, 29);
            this.grdWatch.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.grdWatch.Name = "grdWatch";
            this.grdWatch.NotifyRowChange = false;
            this.grdWatch.RegularExpression = null;
            this.grdWatch.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdWatch.SearchField = null;
            this.grdWatch.ShowNegative = true;
            this.grdWatch.ShowZeroValue = true;
            this.grdWatch.Size = new System.Drawing.Size(912, 387);
            this.grdWatch.TabIndex = 4;
            this.grdWatch.Text = "txGrid1";
            this.grdWatch.Threadsafety.AsynchronousUpdates = false;
            this.grdWatch.TreatTabAsNextRowNavigation = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grdWatch;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(916, 391);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // grpOrderEntry
            // 
            this.grpOrderEntry.CustomizationFormText = "Order Entry";
            this.grpOrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.grpOrderEntry.Location = new System.Drawing.Point(0, 408);
            this.grpOrderEntry.Name = "grpOrderEntry";
            this.grpOrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.grpOrderEntry.Size = new System.Drawing.Size(916, 90);
            this.grpOrderEntry.Text = "Order Entry";
            // 
            // lblScriptCount
            // 
            this.lblScriptCount.Location = new System.Drawing.Point(12, 12);
            this.lblScriptCount.Name = "lblScriptCount";
            this.lblScriptCount.Size = new System.Drawing.Size(60, 13);
            this.lblScriptCount.StyleController = this.layMain;
            this.lblScriptCount.TabIndex = 6;
            this.lblScriptCount.Text = "Script count ";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblScriptCount;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(916, 17);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // QuickOrderEntry
            // 
            this.QuickOrderEntry.Location = new System.Drawing.Point(13, 440);
            this.QuickOrderEntry.Name = "QuickOrderEntry";
            this.QuickOrderEntry.RequestOrderObject = null;
            this.QuickOrderEntry.Size = new System.Drawing.Size(910, 65);
            this.QuickOrderEntry.TabIndex = 5;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.QuickOrderEntry;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 65);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(120, 65);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(910, 65);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // txBarManager
            // 
            this.txBarManager.DockControls.Add(this.barDockControlTop);
            this.txBarManager.DockControls.Add(this.barDockControlBottom);
            this.txBarManager.DockControls.Add(this.barDockControlLeft);
            this.txBarManager.DockControls.Add(this.barDockControlRight);
            this.txBarManager.Form = this;
            this.txBarManager.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(936, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 518);
            this.barDockControlBottom.Size = new System.Drawing.Size(936, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 518);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(936, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 518);
            // 
            // txContextMenu
            // 
            this.txContextMenu.Manager = this.txBarManager;
            this.txContextMenu.Name = "txContextMenu";
            // 
            // CurrencyMarketWatch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "CurrencyMarketWatch";
            this.Size = new System.Drawing.Size(936, 518);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdWatch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpOrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txContextMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl layMain;
        private FenbeNor.BaseControls.Controls.TxGrid grdWatch;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpMain;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DepthOrderEntry QuickOrderEntry;
        private DevExpress.XtraLayout.LayoutControlGroup grpOrderEntry;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.Label lblScriptCount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.TxBarManager txBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private FenbeNor.BaseControls.Controls.TxPopupMenu txContextMenu;
    }
}
