namespace FenbeNor.InvestmentBaseUI.MF
{
    partial class MFOrderModify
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

        private void InitializeComponent()
        {
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.orderModifyFooter1 = new OrderModifyFooter();
            this.txGrid1 = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.orderModifyFooter1);
            this.txLayoutControl1.Controls.Add(this.txGrid1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(692, 143);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // orderModifyFooter1
            // 
            this.orderModifyFooter1.Location = new System.Drawing.Point(2, 89);
            this.orderModifyFooter1.Name = "orderModifyFooter1";
            this.orderModifyFooter1.RequestObject = null;
            this.orderModifyFooter1.Size = new System.Drawing.Size(688, 52);
            this.orderModifyFooter1.TabIndex = 5;
            // 
            // txGrid1
            // 
            this.txGrid1.Appearance.EvenRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.txGrid1.Appearance.HorizontalLines = true;
            this.txGrid1.Appearance.OddRows = new Dapfor.Net.Ui.Appearance(System.Drawing.Color.Black, System.Drawing.Color.White);
            this.txGrid1.Appearance.VerticalLines = true;
            this.txGrid1.AutoAdjustRowHeight = true;
            this.txGrid1.DataConnection.AllowNew = false;
            this.txGrid1.EnableBaloonToolTip = true;
            this.txGrid1.EnableLayoutChangeNotification = false;
            this.txGrid1.EnableOneTimeSort = false;
            this.txGrid1.EnablePattrenNotification = false;
            this.txGrid1.EnableToolTip = false;
            this.txGrid1.ExportFieldDelimiter = ",";
            this.txGrid1.ExportFieldWrapper = "\"";
            this.txGrid1.FocusSettings.Mode = (Dapfor.Net.Ui.FocusMode)1;
            this.txGrid1.HeaderAutoStrech = false;
            this.txGrid1.HideHeaderMenu = false;
            this.txGrid1.HideScroolBars = false;
            this.txGrid1.Hierarchy.ButtonBehaviour = (Dapfor.Net.Ui.ExpansionButtonBehaviour)2;
            this.txGrid1.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.txGrid1.Highlighting.Enabled = false;
            this.txGrid1.Highlighting.Fading = false;
            this.txGrid1.LayoutChanged = false;
            this.txGrid1.LayoutChangeWarningCaptionResID = null;
            this.txGrid1.LayoutChangeWarningResID = null;
            this.txGrid1.LayoutFilePath = null;
            this.txGrid1.Location = new System.Drawing.Point(2, 2);
            this.txGrid1.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.txGrid1.Name = "txGrid1";
            this.txGrid1.NotifyRowChange = false;
            this.txGrid1.RegularExpression = null;
            this.txGrid1.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGrid1.SearchField = null;
            this.txGrid1.ShowNegative = true;
            this.txGrid1.ShowZeroValue = true;
            this.txGrid1.Size = new System.Drawing.Size(688, 83);
            this.txGrid1.TabIndex = 4;
            this.txGrid1.Text = "txGrid1";
            this.txGrid1.TreatTabAsNextRowNavigation = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(692, 143);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txGrid1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(692, 87);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.orderModifyFooter1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 87);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 56);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 56);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(692, 56);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // MFOrderModify
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MFOrderModify";
            this.Size = new System.Drawing.Size(692, 143);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);
        }

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxGrid txGrid1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private OrderModifyFooter orderModifyFooter1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
    }
}
