namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    partial class BulkOrder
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
            if (_OrderPlaced != null)
            {
                _OrderPlaced(this.m_Bind, "BatchOrderStopped");
            }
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
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            Dapfor.Net.Ui.Column column1 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column2 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column3 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column4 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column5 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column6 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column7 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column8 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column9 = new Dapfor.Net.Ui.Column();
            Dapfor.Net.Ui.Column column10 = new Dapfor.Net.Ui.Column();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.objBulkOrderEntry = new FenbeNor.BaseUI.DALVEVIK.Common.BulkOrderEntry();
            this.objOEHeader = new FenbeNor.BaseUI.DALVEVIK.Common.BulkOrderHeader();
            this.layGroupMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layOrderEntryHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGroupOrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layOrderEntry = new DevExpress.XtraLayout.LayoutControlItem();
            this.txGrdOrders = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layGrid = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntryHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrdOrders)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.objBulkOrderEntry);
            this.txLayoutControl1.Controls.Add(this.objOEHeader);
            this.txLayoutControl1.Controls.Add(this.txGrdOrders);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(476, 206, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layGroupMain;
            this.txLayoutControl1.Size = new System.Drawing.Size(727, 417);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // objBulkOrderEntry
            // 
            this.objBulkOrderEntry.IsModifyMode = false;
            this.objBulkOrderEntry.Location = new System.Drawing.Point(2, 391);
            this.objBulkOrderEntry.Name = "objBulkOrderEntry";
            this.objBulkOrderEntry.Size = new System.Drawing.Size(666, 113);
            this.objBulkOrderEntry.TabIndex = 2;
            // 
            // objOEHeader
            // 
            this.objOEHeader.ExpandButtonText = "+";
            this.objOEHeader.Location = new System.Drawing.Point(0, 363);
            this.objOEHeader.Name = "objOEHeader";
            this.objOEHeader.Size = new System.Drawing.Size(727, 26);
            this.objOEHeader.TabIndex = 1;
            // 
            // layGroupMain
            // 
            this.layGroupMain.CustomizationFormText = "layGroupMain";
            this.layGroupMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layGroupMain.GroupBordersVisible = false;
            this.layGroupMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layGrid,
            this.layOrderEntryHeader,
            this.layGroupOrderEntry});
            this.layGroupMain.Location = new System.Drawing.Point(0, 0);
            this.layGroupMain.Name = "layGroupMain";
            this.layGroupMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGroupMain.Size = new System.Drawing.Size(727, 417);
            this.layGroupMain.Text = "layGroupMain";
            this.layGroupMain.TextVisible = false;
            // 
            // layOrderEntryHeader
            // 
            this.layOrderEntryHeader.Control = this.objOEHeader;
            this.layOrderEntryHeader.CustomizationFormText = "layOrderEntryHeader";
            this.layOrderEntryHeader.Location = new System.Drawing.Point(0, 363);
            this.layOrderEntryHeader.MaxSize = new System.Drawing.Size(0, 26);
            this.layOrderEntryHeader.MinSize = new System.Drawing.Size(100, 26);
            this.layOrderEntryHeader.Name = "layOrderEntryHeader";
            this.layOrderEntryHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layOrderEntryHeader.Size = new System.Drawing.Size(727, 26);
            this.layOrderEntryHeader.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOrderEntryHeader.Text = "layOrderEntryHeader";
            this.layOrderEntryHeader.TextSize = new System.Drawing.Size(0, 0);
            this.layOrderEntryHeader.TextToControlDistance = 0;
            this.layOrderEntryHeader.TextVisible = false;
            // 
            // layGroupOrderEntry
            // 
            this.layGroupOrderEntry.CustomizationFormText = "Order Entry";
            this.layGroupOrderEntry.ExpandButtonVisible = true;
            this.layGroupOrderEntry.Expanded = false;
            this.layGroupOrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layOrderEntry});
            this.layGroupOrderEntry.Location = new System.Drawing.Point(0, 389);
            this.layGroupOrderEntry.Name = "layGroupOrderEntry";
            this.layGroupOrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(4, 4, 4, 4);
            this.layGroupOrderEntry.Size = new System.Drawing.Size(727, 28);
            this.layGroupOrderEntry.Text = "Order Entry";
            // 
            // layOrderEntry
            // 
            this.layOrderEntry.Control = this.objBulkOrderEntry;
            this.layOrderEntry.CustomizationFormText = "layOrderEntry";
            this.layOrderEntry.Location = new System.Drawing.Point(0, 0);
            this.layOrderEntry.MaxSize = new System.Drawing.Size(0, 117);
            this.layOrderEntry.MinSize = new System.Drawing.Size(104, 117);
            this.layOrderEntry.Name = "layOrderEntry";
            this.layOrderEntry.Size = new System.Drawing.Size(670, 117);
            this.layOrderEntry.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOrderEntry.Text = "layOrderEntry";
            this.layOrderEntry.TextSize = new System.Drawing.Size(0, 0);
            this.layOrderEntry.TextToControlDistance = 0;
            this.layOrderEntry.TextVisible = false;
            // 
            // txGrdOrders
            // 
            this.txGrdOrders.Appearance.HorizontalLines = true;
            this.txGrdOrders.Appearance.VerticalLines = true;
            this.txGrdOrders.DataConnection.AllowNew = false;
            this.txGrdOrders.EnableBaloonToolTip = true;
            this.txGrdOrders.EnableLayoutChangeNotification = false;
            this.txGrdOrders.EnableOneTimeSort = false;
            this.txGrdOrders.EnablePattrenNotification = false;
            this.txGrdOrders.EnableToolTip = false;
            this.txGrdOrders.ExportFieldDelimiter = ",";
            this.txGrdOrders.ExportFieldWrapper = "\"";
            this.txGrdOrders.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.txGrdOrders.HeaderAutoStrech = false;
            column1.Id = "ExDestinationDisplay";
            column1.Name = "Exchange";
            column1.Width = 54;
            column2.Id = "DisplayName";
            column2.Name = "Symbol";
            column2.Width = 199;
            column3.Id = "CashMargin";
            column3.Name = "Segment";
            column3.Width = 60;
            column4.Id = "OrderQty";
            column4.Name = "Qty";
            column4.Width = 60;
            column5.Id = "Price";
            column5.Name = "Price";
            column5.Width = 60;
            column6.Id = "ClientID";
            column6.Name = "Client ID";
            column6.Width = 60;
            column7.Id = "Side";
            column7.Name = "B/S";
            column7.Width = 60;
            column8.Id = "OrderType";
            column8.Name = "Price Type";
            column8.Width = 58;
            column9.Id = "StopPrice";
            column9.Name = "Trigger Price";
            column9.Width = 69;
            column10.Adjustable = false;
            column10.Configurable = false;
            column10.Id = "APIVersion";
            column10.Name = "Status";
            column10.Visible = false;
            column10.Width = 60;
            header1.Columns.Add(column1);
            header1.Columns.Add(column2);
            header1.Columns.Add(column3);
            header1.Columns.Add(column4);
            header1.Columns.Add(column5);
            header1.Columns.Add(column6);
            header1.Columns.Add(column7);
            header1.Columns.Add(column8);
            header1.Columns.Add(column9);
            header1.Columns.Add(column10);
            this.txGrdOrders.Headers.Add(header1);
            this.txGrdOrders.HideHeaderMenu = false;
            this.txGrdOrders.HideScroolBars = false;
            this.txGrdOrders.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.None;
            this.txGrdOrders.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.txGrdOrders.Highlighting.Enabled = false;
            this.txGrdOrders.Highlighting.Fading = false;
            this.txGrdOrders.LayoutChanged = false;
            this.txGrdOrders.LayoutChangeWarningCaptionResID = null;
            this.txGrdOrders.LayoutChangeWarningResID = null;
            this.txGrdOrders.LayoutFilePath = null;
            this.txGrdOrders.Location = new System.Drawing.Point(2, 2);
            this.txGrdOrders.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StringContains;
            this.txGrdOrders.Name = "txGrdOrders";
            this.txGrdOrders.NotifyRowChange = false;
            this.txGrdOrders.RegularExpression = null;
            this.txGrdOrders.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGrdOrders.SearchField = null;
            this.txGrdOrders.ShowNegative = true;
            this.txGrdOrders.ShowZeroValue = true;
            this.txGrdOrders.Size = new System.Drawing.Size(723, 359);
            this.txGrdOrders.TabIndex = 0;
            this.txGrdOrders.Text = "txGrid1";
            this.txGrdOrders.Threadsafety.AsynchronousUpdates = true;
            // 
            // layGrid
            // 
            this.layGrid.Control = this.txGrdOrders;
            this.layGrid.CustomizationFormText = "layGrid";
            this.layGrid.Location = new System.Drawing.Point(0, 0);
            this.layGrid.Name = "layGrid";
            this.layGrid.Size = new System.Drawing.Size(727, 363);
            this.layGrid.Text = "layGrid";
            this.layGrid.TextSize = new System.Drawing.Size(0, 0);
            this.layGrid.TextToControlDistance = 0;
            this.layGrid.TextVisible = false;
            // 
            // BulkOrder
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "BulkOrder";
            this.Size = new System.Drawing.Size(727, 417);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layGroupMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntryHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrdOrders)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxGrid txGrdOrders;
        private DevExpress.XtraLayout.LayoutControlGroup layGroupMain;
        private DevExpress.XtraLayout.LayoutControlItem layGrid;
        private BulkOrderHeader objOEHeader;
        private BulkOrderEntry objBulkOrderEntry;
        private DevExpress.XtraLayout.LayoutControlGroup layGroupOrderEntry;
        private DevExpress.XtraLayout.LayoutControlItem layOrderEntry;
        private DevExpress.XtraLayout.LayoutControlItem layOrderEntryHeader;
    }
}
