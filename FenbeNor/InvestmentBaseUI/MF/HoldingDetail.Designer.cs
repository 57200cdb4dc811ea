namespace FenbeNor.InvestmentBaseUI.MF
{
    partial class HoldingDetail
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
            this.mfTransactionBookHeader1 = new InvestmentBaseUI.MFTransactionBookHeader();
            this.txXtraVGrid1 = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
            this.GrdMFDetail = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdMFDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.mfTransactionBookHeader1);
            this.txLayoutControl1.Controls.Add(this.txXtraVGrid1);
            this.txLayoutControl1.Controls.Add(this.GrdMFDetail);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(518, 40, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(785, 325);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // mfTransactionBookHeader1
            // 
            this.mfTransactionBookHeader1.Location = new System.Drawing.Point(2, 2);
            this.mfTransactionBookHeader1.Name = "mfTransactionBookHeader1";
            this.mfTransactionBookHeader1.RequestObject = null;
            this.mfTransactionBookHeader1.RequestObjectType = FenbeNor.ObjectFactory.BookType.None;
            this.mfTransactionBookHeader1.Size = new System.Drawing.Size(781, 40);
            this.mfTransactionBookHeader1.TabIndex = 7;
            // 
            // txXtraVGrid1
            // 
            this.txXtraVGrid1.Location = new System.Drawing.Point(14, 173);
            this.txXtraVGrid1.Name = "txXtraVGrid1";
            this.txXtraVGrid1.Size = new System.Drawing.Size(757, 138);
            this.txXtraVGrid1.TabIndex = 6;
            // 
            // GrdMFDetail
            // 
            this.GrdMFDetail.Appearance.HorizontalLines = true;
            this.GrdMFDetail.Appearance.VerticalLines = true;
            this.GrdMFDetail.DataConnection.AllowNew = false;
            this.GrdMFDetail.EnableBaloonToolTip = true;
            this.GrdMFDetail.EnableLayoutChangeNotification = false;
            this.GrdMFDetail.EnableOneTimeSort = false;
            this.GrdMFDetail.EnablePattrenNotification = false;
            this.GrdMFDetail.EnableToolTip = false;
            this.GrdMFDetail.ExportFieldDelimiter = ",";
            this.GrdMFDetail.ExportFieldWrapper = "\"";
            this.GrdMFDetail.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.FollowData;
            this.GrdMFDetail.HeaderAutoStrech = false;
            this.GrdMFDetail.HideHeaderMenu = false;
            this.GrdMFDetail.HideScroolBars = false;
            this.GrdMFDetail.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.ExtraButton;
            this.GrdMFDetail.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.FocusedRow;
            this.GrdMFDetail.Highlighting.Enabled = false;
            this.GrdMFDetail.Highlighting.Fading = false;
            this.GrdMFDetail.LayoutChanged = false;
            this.GrdMFDetail.LayoutChangeWarningCaptionResID = null;
            this.GrdMFDetail.LayoutChangeWarningResID = null;
            this.GrdMFDetail.LayoutFilePath = null;
            this.GrdMFDetail.Location = new System.Drawing.Point(2, 46);
            this.GrdMFDetail.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Exact;
            this.GrdMFDetail.Name = "GrdMFDetail";
            this.GrdMFDetail.NotifyRowChange = false;
            this.GrdMFDetail.RegularExpression = null;
            this.GrdMFDetail.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.GrdMFDetail.SearchField = null;
            this.GrdMFDetail.ShowNegative = true;
            this.GrdMFDetail.ShowZeroValue = true;
            this.GrdMFDetail.Size = new System.Drawing.Size(781, 92);
            this.GrdMFDetail.TabIndex = 4;
            this.GrdMFDetail.Text = "txGrid1";
            this.GrdMFDetail.Threadsafety.AsynchronousUpdates = false;
            this.GrdMFDetail.TreatTabAsNextRowNavigation = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layDetails,
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(785, 325);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.GrdMFDetail;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 44);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(785, 96);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layDetails
            // 
            this.layDetails.CustomizationFormText = "Details";
            this.layDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layDetails.Location = new System.Drawing.Point(0, 140);
            this.layDetails.Name = "layDetails";
            this.layDetails.Size = new System.Drawing.Size(785, 185);
            this.layDetails.Text = "Details";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.txXtraVGrid1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(761, 142);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.mfTransactionBookHeader1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(785, 44);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // HoldingDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "HoldingDetail";
            this.Size = new System.Drawing.Size(785, 325);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GrdMFDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxGrid GrdMFDetail;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private FenbeNor.BaseControls.Controls.TxXtraVGrid txXtraVGrid1;
        private DevExpress.XtraLayout.LayoutControlGroup layDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private MFTransactionBookHeader mfTransactionBookHeader1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;

    }
}
