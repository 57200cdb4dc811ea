namespace FenbeNor.BaseUI.Common
{
    partial class Margins
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            try
            {
                this.txLayoutControl1.Dispose();
                this.layoutControlGroup1.Dispose();
                this.grdMargins.Dispose();
                this.ObjmarginsHeader.Dispose();
                this.layoutControlItem1.Dispose();
                this.headerOrderBookSettings1.Dispose();
                this.layoutControlItem3.Dispose();
                this.grdSSMargins.Dispose();
                this.layoutControlItem2.Dispose();
                this.laySSMarginView.Dispose();
                this.layoutControlItem4.Dispose();
            }
            finally
            {
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.grdSSMargins = new FenbeNor.BaseControls.Controls.TxGrid();
            this.grdMargins = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySSMarginView = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.headerOrderBookSettings1 = new FenbeNor.BaseUI.Common.HeaderOrderBookSettings();
            this.ObjmarginsHeader = new FenbeNor.BaseUI.Common.MarginsHeader();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSSMargins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMargins)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySSMarginView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.grdSSMargins);
            this.txLayoutControl1.Controls.Add(this.headerOrderBookSettings1);
            this.txLayoutControl1.Controls.Add(this.ObjmarginsHeader);
            this.txLayoutControl1.Controls.Add(this.grdMargins);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(42, 139, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(1068, 381);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // grdSSMargins
            // 
            this.grdSSMargins.Appearance.HorizontalLines = true;
            this.grdSSMargins.Appearance.VerticalLines = true;
            this.grdSSMargins.DataConnection.AllowNew = false;
            this.grdSSMargins.EnableBaloonToolTip = true;
            this.grdSSMargins.EnableLayoutChangeNotification = false;
            this.grdSSMargins.EnableOneTimeSort = false;
            this.grdSSMargins.EnablePattrenNotification = false;
            this.grdSSMargins.EnableToolTip = false;
            this.grdSSMargins.ExportFieldDelimiter = ",";
            this.grdSSMargins.ExportFieldWrapper = "\"";
            this.grdSSMargins.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.NormalFocus;
            this.grdSSMargins.HideHeaderMenu = false;
            this.grdSSMargins.HideScroolBars = false;
            this.grdSSMargins.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpanderButtonRight;
            this.grdSSMargins.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Style2;
            this.grdSSMargins.Highlighting.Enabled = false;
            this.grdSSMargins.Highlighting.Fading = false;
            this.grdSSMargins.LayoutChanged = false;
            this.grdSSMargins.LayoutChangeWarningCaptionResID = null;
            this.grdSSMargins.LayoutChangeWarningResID = null;
            this.grdSSMargins.LayoutFilePath = null;
            this.grdSSMargins.Location = new System.Drawing.Point(0, 353);
            this.grdSSMargins.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Partial;
            this.grdSSMargins.Name = "grdSSMargins";
            this.grdSSMargins.NotifyRowChange = false;
            this.grdSSMargins.RegularExpression = null;
            this.grdSSMargins.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdSSMargins.SearchField = null;
            this.grdSSMargins.ShowNegative = true;
            this.grdSSMargins.ShowZeroValue = true;
            this.grdSSMargins.Size = new System.Drawing.Size(1060, 20);
            this.grdSSMargins.TabIndex = 3;
            this.grdSSMargins.TabStop = false;
            this.grdSSMargins.Text = "txGrid1";
            this.grdSSMargins.Threadsafety.AsynchronousUpdates = false;
            // 
            // grdMargins
            // 
            this.grdMargins.Appearance.HorizontalLines = true;
            this.grdMargins.Appearance.VerticalLines = true;
            this.grdMargins.DataConnection.AllowNew = false;
            this.grdMargins.EnableBaloonToolTip = true;
            this.grdMargins.EnableLayoutChangeNotification = false;
            this.grdMargins.EnableOneTimeSort = false;
            this.grdMargins.EnablePattrenNotification = false;
            this.grdMargins.EnableToolTip = false;
            this.grdMargins.ExportFieldDelimiter = ",";
            this.grdMargins.ExportFieldWrapper = "\"";
            this.grdMargins.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.NormalFocus;
            this.grdMargins.HideHeaderMenu = false;
            this.grdMargins.HideScroolBars = false;
            this.grdMargins.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExpanderButtonRight;
            this.grdMargins.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Style2;
            this.grdMargins.Highlighting.Enabled = false;
            this.grdMargins.Highlighting.Fading = false;
            this.grdMargins.LayoutChanged = false;
            this.grdMargins.LayoutChangeWarningCaptionResID = null;
            this.grdMargins.LayoutChangeWarningResID = null;
            this.grdMargins.LayoutFilePath = null;
            this.grdMargins.Location = new System.Drawing.Point(2, 55);
            this.grdMargins.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Partial;
            this.grdMargins.Name = "grdMargins";
            this.grdMargins.NotifyRowChange = false;
            this.grdMargins.RegularExpression = null;
            this.grdMargins.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdMargins.SearchField = null;
            this.grdMargins.ShowNegative = true;
            this.grdMargins.ShowZeroValue = true;
            this.grdMargins.Size = new System.Drawing.Size(1064, 296);
            this.grdMargins.TabIndex = 2;
            this.grdMargins.TabStop = false;
            this.grdMargins.Text = "txGrid1";
            this.grdMargins.Threadsafety.AsynchronousUpdates = false;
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
            this.laySSMarginView});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(1068, 381);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grdMargins;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(1068, 300);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // laySSMarginView
            // 
            this.laySSMarginView.CustomizationFormText = "layoutControlGroup2";
            this.laySSMarginView.ExpandButtonVisible = true;
            this.laySSMarginView.Expanded = false;
            this.laySSMarginView.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.laySSMarginView.Location = new System.Drawing.Point(0, 353);
            this.laySSMarginView.Name = "laySSMarginView";
            this.laySSMarginView.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.laySSMarginView.Size = new System.Drawing.Size(1068, 28);
            this.laySSMarginView.Text = "Short Sell View";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.grdSSMargins;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(1060, 20);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // headerOrderBookSettings1
            // 
            this.headerOrderBookSettings1.Location = new System.Drawing.Point(452, 2);
            this.headerOrderBookSettings1.MinimumSize = new System.Drawing.Size(121, 26);
            this.headerOrderBookSettings1.Name = "headerOrderBookSettings1";
            this.headerOrderBookSettings1.Size = new System.Drawing.Size(614, 49);
            this.headerOrderBookSettings1.TabIndex = 1;
            // 
            // ObjmarginsHeader
            // 
            this.ObjmarginsHeader.ClientID = "";
            this.ObjmarginsHeader.Location = new System.Drawing.Point(2, 2);
            this.ObjmarginsHeader.Name = "ObjmarginsHeader";
            this.ObjmarginsHeader.RequestBoookType = default(FenbeNor.ObjectFactory.BookType);
            this.ObjmarginsHeader.RequestObject = null;
            this.ObjmarginsHeader.Size = new System.Drawing.Size(446, 49);
            this.ObjmarginsHeader.TabIndex = 0;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ObjmarginsHeader;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(450, 53);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.headerOrderBookSettings1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(450, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(618, 53);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // Margins
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "Margins";
            this.Size = new System.Drawing.Size(1068, 381);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSSMargins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdMargins)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySSMarginView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxGrid grdMargins;
        private MarginsHeader ObjmarginsHeader;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private HeaderOrderBookSettings headerOrderBookSettings1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.TxGrid grdSSMargins;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup laySSMarginView;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
    }
}
