namespace FenbeNor.BaseUI.Common
{
    partial class MessageCenter
    {
        private System.ComponentModel.IContainer components = null;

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
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column7 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column8 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.grdMessageCenter = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.mnuContext = new FenbeNor.BaseControls.Controls.TxPopupMenu(this.components);
            this.MenuExport = new DevExpress.XtraBars.BarButtonItem();
            this.MenuPrint = new DevExpress.XtraBars.BarButtonItem();
            this.barContextMenu = new FenbeNor.BaseControls.Controls.TxBarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdMessageCenter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuContext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.grdMessageCenter);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(891, 113);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // grdMessageCenter
            // 
            this.grdMessageCenter.Appearance.HorizontalLines = true;
            this.grdMessageCenter.Appearance.VerticalLines = true;
            this.grdMessageCenter.AutoAdjustRowHeight = true;
            this.grdMessageCenter.DataConnection.AllowEdit = false;
            this.grdMessageCenter.DataConnection.AllowNew = false;
            this.grdMessageCenter.EnableBaloonToolTip = false;
            this.grdMessageCenter.EnableLayoutChangeNotification = false;
            this.grdMessageCenter.EnableOneTimeSort = false;
            this.grdMessageCenter.EnablePattrenNotification = false;
            this.grdMessageCenter.EnableToolTip = false;
            this.grdMessageCenter.ExportFieldDelimiter = ",";
            this.grdMessageCenter.ExportFieldWrapper = "\"";
            this.grdMessageCenter.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.grdMessageCenter.HeaderAutoStrech = false;
            column1.Adjustable = false;
            column1.Configurable = false;
            column1.Groupable = false;
            column1.Id = "SerialNo";
            column1.Movable = false;
            column1.Name = "SerialNo";
            column1.Resizable = false;
            column1.Sortable = false;
            column1.Visible = false;
            column1.Width = 10;
            column2.Configurable = false;
            column2.Groupable = false;
            column2.Id = "TransactionDate";
            column2.Movable = false;
            column2.Name = "Date";
            column2.Sortable = false;
            column2.Width = 104;
            column3.Adjustable = false;
            column3.Configurable = false;
            column3.Id = "LocalTime";
            column3.Movable = false;
            column3.Name = "Time";
            column3.Sortable = false;
            column3.Width = 100;
            column4.Adjustable = false;
            column4.Configurable = false;
            column4.Id = "ExchangeTime";
            column4.Movable = false;
            column4.Name = "Exchange Time";
            column4.Sortable = false;
            column4.Width = 124;
            column5.Adjustable = false;
            column5.Configurable = false;
            column5.Id = "Severity";
            column5.Movable = false;
            column5.Name = "Severity";
            column5.Sortable = false;
            column5.Width = 60;
            column6.Id = "Source";
            column6.Name = "Source";
            column6.Width = 80;
            column7.Appearance.CellTextSettings.Wrapping = true;
            column7.Id = "Subject";
            column7.Name = "Subject";
            column7.Width = 250;
            column8.Appearance.CellTextSettings.Wrapping = true;
            column8.Configurable = false;
            column8.Id = "Message";
            column8.Movable = false;
            column8.Name = "Message";
            column8.Sortable = false;
            column8.Width = 350;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Columns.Add(column4);
            header1.Columns.Add(column5);
            header1.Columns.Add(column6);
            header1.Columns.Add(column7);
            header1.Columns.Add(column8);
            this.grdMessageCenter.Headers.Add(header1);
            this.grdMessageCenter.HideHeaderMenu = false;
            this.grdMessageCenter.HideScroolBars = false;
            this.grdMessageCenter.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grdMessageCenter.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.grdMessageCenter.Highlighting.Enabled = false;
            this.grdMessageCenter.Highlighting.Fading = false;
            this.grdMessageCenter.LayoutChanged = false;
            this.grdMessageCenter.LayoutChangeWarningCaptionResID = null;
            this.grdMessageCenter.LayoutChangeWarningResID = null;
            this.grdMessageCenter.LayoutFilePath = null;
            this.grdMessageCenter.Location = new System.Drawing.Point(2, 2);
            this.grdMessageCenter.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Contains;
            this.grdMessageCenter.Name = "grdMessageCenter";
            this.grdMessageCenter.NotifyRowChange = false;
            this.barContextMenu.SetPopupContextMenu(this.grdMessageCenter, this.mnuContext);
            this.grdMessageCenter.RegularExpression = null;
            this.grdMessageCenter.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdMessageCenter.SearchField = null;
            this.grdMessageCenter.Selection.LassoSelectionEnabled = false;
            this.grdMessageCenter.Selection.MultipleEnabled = false;
            this.grdMessageCenter.ShowNegative = true;
            this.grdMessageCenter.ShowZeroValue = true;
            this.grdMessageCenter.Size = new System.Drawing.Size(887, 109);
            this.grdMessageCenter.TabIndex = 6;
            this.grdMessageCenter.Text = "txGrid1";
            this.grdMessageCenter.Tooltips.IsBalloon = false;
            this.grdMessageCenter.TreatTabAsNextRowNavigation = false;
            this.grdMessageCenter.Click += new System.EventHandler(this.grdMessageCenter_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(891, 113);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.grdMessageCenter;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(891, 113);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // mnuContext
            // 
            this.mnuContext.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuExport),
            new DevExpress.XtraBars.LinkPersistInfo(this.MenuPrint, true)});
            this.mnuContext.Manager = this.barContextMenu;
            this.mnuContext.Name = "mnuContext";
            // 
            // MenuExport
            // 
            this.MenuExport.Caption = "Export";
            this.MenuExport.Id = 0;
            this.MenuExport.Name = "MenuExport";
            this.MenuExport.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuExport_ItemClick);
            // 
            // MenuPrint
            // 
            this.MenuPrint.Caption = "Print";
            this.MenuPrint.Id = 1;
            this.MenuPrint.Name = "MenuPrint";
            this.MenuPrint.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuPrint_ItemClick);
            // 
            // barContextMenu
            // 
            this.barContextMenu.DockControls.Add(this.barDockControlTop);
            this.barContextMenu.DockControls.Add(this.barDockControlBottom);
            this.barContextMenu.DockControls.Add(this.barDockControlLeft);
            this.barContextMenu.DockControls.Add(this.barDockControlRight);
            this.barContextMenu.Form = this;
            this.barContextMenu.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.MenuExport,
            this.MenuPrint});
            this.barContextMenu.MaxItemId = 2;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(891, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 113);
            this.barDockControlBottom.Size = new System.Drawing.Size(891, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 113);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(891, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 113);
            // 
            // MessageCenter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "MessageCenter";
            this.Size = new System.Drawing.Size(891, 113);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdMessageCenter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mnuContext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barContextMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxGrid grdMessageCenter;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.TxPopupMenu mnuContext;
        private DevExpress.XtraBars.BarButtonItem MenuExport;
        private DevExpress.XtraBars.BarButtonItem MenuPrint;
        private FenbeNor.BaseControls.Controls.TxBarManager barContextMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
    }
}
