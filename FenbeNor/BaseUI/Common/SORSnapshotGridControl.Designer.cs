namespace FenbeNor.BaseUI.Common
{
    partial class SORSnapshotGridControl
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblVolume = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblTurnover = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblWAP = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblLastTrdPrice = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.grdSnap = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lblTotalQuantity = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdSnap)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblTotalQuantity);
            this.txLayoutControl1.Controls.Add(this.lblTurnover);
            this.txLayoutControl1.Controls.Add(this.lblWAP);
            this.txLayoutControl1.Controls.Add(this.lblLastTrdPrice);
            this.txLayoutControl1.Controls.Add(this.grdSnap);
            this.txLayoutControl1.Controls.Add(this.lblVolume);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(200, 220);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblVolume
            // 
            this.lblVolume.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVolume.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblVolume.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVolume.FormatString = "{0:#,#0}";
            this.lblVolume.Location = new System.Drawing.Point(55, 171);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.ShowZeroValue = true;
            this.lblVolume.Size = new System.Drawing.Size(143, 13);
            this.lblVolume.StyleController = this.txLayoutControl1;
            this.lblVolume.TabIndex = 9;
            this.lblVolume.Text = "0";
            // 
            // lblTurnover
            // 
            this.lblTurnover.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTurnover.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTurnover.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTurnover.FormatString = "{0:#,#0.00}";
            this.lblTurnover.Location = new System.Drawing.Point(55, 188);
            this.lblTurnover.Name = "lblTurnover";
            this.lblTurnover.ShowZeroValue = true;
            this.lblTurnover.Size = new System.Drawing.Size(143, 13);
            this.lblTurnover.StyleController = this.txLayoutControl1;
            this.lblTurnover.TabIndex = 20;
            this.lblTurnover.Text = "0.00";
            // 
            // lblWAP
            // 
            this.lblWAP.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblWAP.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblWAP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblWAP.FormatString = "{0:#,#0.00}";
            this.lblWAP.Location = new System.Drawing.Point(55, 154);
            this.lblWAP.Name = "lblWAP";
            this.lblWAP.ShowZeroValue = true;
            this.lblWAP.Size = new System.Drawing.Size(143, 13);
            this.lblWAP.StyleController = this.txLayoutControl1;
            this.lblWAP.TabIndex = 19;
            this.lblWAP.Text = "0.00";
            // 
            // lblLastTrdPrice
            // 
            this.lblLastTrdPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLastTrdPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblLastTrdPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLastTrdPrice.FormatString = "{0:#,#0.00}";
            this.lblLastTrdPrice.Location = new System.Drawing.Point(55, 137);
            this.lblLastTrdPrice.Name = "lblLastTrdPrice";
            this.lblLastTrdPrice.ShowZeroValue = true;
            this.lblLastTrdPrice.Size = new System.Drawing.Size(143, 13);
            this.lblLastTrdPrice.StyleController = this.txLayoutControl1;
            this.lblLastTrdPrice.TabIndex = 12;
            this.lblLastTrdPrice.Text = "0.00";
            // 
            // grdSnap
            // 
            this.grdSnap.Appearance.HorizontalLines = true;
            this.grdSnap.Appearance.VerticalLines = true;
            this.grdSnap.AutoAdjustRowHeight = true;
            this.grdSnap.DataConnection.AllowNew = false;
            this.grdSnap.EnableBaloonToolTip = true;
            this.grdSnap.EnableLayoutChangeNotification = false;
            this.grdSnap.EnableOneTimeSort = false;
            this.grdSnap.EnablePattrenNotification = false;
            this.grdSnap.EnableToolTip = false;
            this.grdSnap.ExportFieldDelimiter = ",";
            this.grdSnap.ExportFieldWrapper = "\"";
            this.grdSnap.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.grdSnap.HeaderAutoStrech = false;
            this.grdSnap.HideHeaderMenu = false;
            this.grdSnap.HideScroolBars = false;
            this.grdSnap.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.HideAlways;
            this.grdSnap.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Row;
            this.grdSnap.Highlighting.Enabled = false;
            this.grdSnap.Highlighting.Fading = false;
            this.grdSnap.LayoutChanged = false;
            this.grdSnap.LayoutChangeWarningCaptionResID = null;
            this.grdSnap.LayoutChangeWarningResID = null;
            this.grdSnap.LayoutFilePath = null;
            this.grdSnap.Location = new System.Drawing.Point(2, 2);
            this.grdSnap.MatchType = FenbeNor.ObjectFactory.SearchMatchType.StartsWith;
            this.grdSnap.Name = "txGrid1";
            this.grdSnap.NotifyRowChange = false;
            this.grdSnap.RegularExpression = null;
            this.grdSnap.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdSnap.SearchField = null;
            this.grdSnap.ShowNegative = true;
            this.grdSnap.ShowZeroValue = true;
            this.grdSnap.Size = new System.Drawing.Size(196, 131);
            this.grdSnap.TabIndex = 4;
            this.grdSnap.Text = "txGrid1";
            this.grdSnap.TreatTabAsNextRowNavigation = false;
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
            this.layoutControlItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(200, 220);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grdSnap;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(200, 135);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblLastTrdPrice;
            this.layoutControlItem2.CustomizationFormText = "LTP";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 135);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(200, 17);
            this.layoutControlItem2.Text = "LTP";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(49, 13);
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.lblWAP;
            this.layoutControlItem3.CustomizationFormText = "Avg. Trd. Price";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 152);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(200, 17);
            this.layoutControlItem3.Text = "WAP";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(49, 13);
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.lblTurnover;
            this.layoutControlItem4.CustomizationFormText = "Turnover";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 186);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(200, 17);
            this.layoutControlItem4.Text = "Turnover";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(49, 13);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblVolume;
            this.layoutControlItem5.CustomizationFormText = "Volume";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 169);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(200, 17);
            this.layoutControlItem5.Text = "Volume";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(49, 13);
            // 
            // lblTotalQuantity
            // 
            this.lblTotalQuantity.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblTotalQuantity.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblTotalQuantity.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTotalQuantity.FormatString = "{0:#,#0}";
            this.lblTotalQuantity.Location = new System.Drawing.Point(55, 205);
            this.lblTotalQuantity.Name = "lblTotalQuantity";
            this.lblTotalQuantity.ShowZeroValue = true;
            this.lblTotalQuantity.Size = new System.Drawing.Size(143, 13);
            this.lblTotalQuantity.StyleController = this.txLayoutControl1;
            this.lblTotalQuantity.TabIndex = 10;
            this.lblTotalQuantity.Text = "0";
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lblTotalQuantity;
            this.layoutControlItem6.CustomizationFormText = "Total Qty.";
            this.layoutControlItem6.Location = new System.Drawing.Point(0, 203);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(200, 17);
            this.layoutControlItem6.Text = "Total Qty.";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(49, 13);
            // 
            // SORSnapshotGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "SORSnapshotGridControl";
            this.Size = new System.Drawing.Size(200, 220);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdSnap)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxGrid grdSnap;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblLastTrdPrice;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblWAP;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblTurnover;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblVolume;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private FenbeNor.BaseControls.Controls.TxLabelNumericControl lblTotalQuantity;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
    }
}
