namespace FenbeNor.InvestmentBaseUI.MF
{
	partial class MFDetailBook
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
            this.txGrid1 = new FenbeNor.BaseControls.Controls.TxGrid();
            this.txXtraVGrid3 = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
            this.txXtraVGrid2 = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
            this.txXtraVGrid1 = new FenbeNor.BaseControls.Controls.TxXtraVGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laySchemeInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvBank = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layInvBankDetails = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBankHistory = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySchemeInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvBank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvBankDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBankHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txGrid1);
            this.txLayoutControl1.Controls.Add(this.txXtraVGrid3);
            this.txLayoutControl1.Controls.Add(this.txXtraVGrid2);
            this.txLayoutControl1.Controls.Add(this.txXtraVGrid1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(639, 229);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txGrid1
            // 
            this.txGrid1.Appearance.HorizontalLines = true;
            this.txGrid1.Appearance.VerticalLines = true;
            this.txGrid1.DataConnection.AllowNew = false;
            this.txGrid1.EnableBaloonToolTip = true;
            this.txGrid1.EnableLayoutChangeNotification = false;
            this.txGrid1.EnableOneTimeSort = false;
            this.txGrid1.EnablePattrenNotification = false;
            this.txGrid1.EnableToolTip = false;
            this.txGrid1.ExportFieldDelimiter = ",";
            this.txGrid1.ExportFieldWrapper = "\"";
            this.txGrid1.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Single;
            this.txGrid1.HeaderAutoStrech = false;
            this.txGrid1.HideHeaderMenu = false;
            this.txGrid1.HideScroolBars = false;
            this.txGrid1.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.Single;
            this.txGrid1.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Single;
            this.txGrid1.Highlighting.Enabled = false;
            this.txGrid1.Highlighting.Fading = false;
            this.txGrid1.LayoutChanged = false;
            this.txGrid1.LayoutChangeWarningCaptionResID = null;
            this.txGrid1.LayoutChangeWarningResID = null;
            this.txGrid1.LayoutFilePath = null;
            this.txGrid1.Location = new System.Drawing.Point(5, 264);
            this.txGrid1.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Equals;
            this.txGrid1.Name = "txGrid1";
            this.txGrid1.NotifyRowChange = false;
            this.txGrid1.RegularExpression = null;
            this.txGrid1.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGrid1.SearchField = null;
            this.txGrid1.ShowNegative = true;
            this.txGrid1.ShowZeroValue = true;
            this.txGrid1.Size = new System.Drawing.Size(612, 20);
            this.txGrid1.TabIndex = 8;
            this.txGrid1.Text = "txGrid1";
            this.txGrid1.Threadsafety.AsynchronousUpdates = false;
            this.txGrid1.TreatTabAsNextRowNavigation = false;
            // 
            // txXtraVGrid3
            // 
            this.txXtraVGrid3.Location = new System.Drawing.Point(5, 215);
            this.txXtraVGrid3.Name = "txXtraVGrid3";
            this.txXtraVGrid3.Size = new System.Drawing.Size(612, 20);
            this.txXtraVGrid3.TabIndex = 7;
            // 
            // txXtraVGrid2
            // 
            this.txXtraVGrid2.Location = new System.Drawing.Point(5, 166);
            this.txXtraVGrid2.Name = "txXtraVGrid2";
            this.txXtraVGrid2.Size = new System.Drawing.Size(612, 20);
            this.txXtraVGrid2.TabIndex = 6;
            // 
            // txXtraVGrid1
            // 
            this.txXtraVGrid1.Location = new System.Drawing.Point(5, 24);
            this.txXtraVGrid1.Name = "txXtraVGrid1";
            this.txXtraVGrid1.Size = new System.Drawing.Size(612, 113);
            this.txXtraVGrid1.TabIndex = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laySchemeInfo,
            this.layInvBank,
            this.layDetails,
            this.layBankHistory});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(622, 289);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // laySchemeInfo
            // 
            this.laySchemeInfo.CustomizationFormText = "Scheme Information";
            this.laySchemeInfo.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.laySchemeInfo.ExpandButtonVisible = true;
            this.laySchemeInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.laySchemeInfo.Location = new System.Drawing.Point(0, 0);
            this.laySchemeInfo.Name = "laySchemeInfo";
            this.laySchemeInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.laySchemeInfo.Size = new System.Drawing.Size(622, 142);
            this.laySchemeInfo.Text = "Scheme Information";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.txXtraVGrid1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 117);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 117);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(616, 117);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layInvBank
            // 
            this.layInvBank.CustomizationFormText = "Investor Bank Details";
            this.layInvBank.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.layInvBank.ExpandButtonVisible = true;
            this.layInvBank.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layInvBankDetails});
            this.layInvBank.Location = new System.Drawing.Point(0, 142);
            this.layInvBank.Name = "layInvBank";
            this.layInvBank.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layInvBank.Size = new System.Drawing.Size(622, 49);
            this.layInvBank.Text = "Investor Bank Details";
            // 
            // layInvBankDetails
            // 
            this.layInvBankDetails.Control = this.txXtraVGrid2;
            this.layInvBankDetails.CustomizationFormText = "Investor Bank Details";
            this.layInvBankDetails.Location = new System.Drawing.Point(0, 0);
            this.layInvBankDetails.Name = "layInvBankDetails";
            this.layInvBankDetails.Size = new System.Drawing.Size(616, 24);
            this.layInvBankDetails.Text = "Investor Bank Details";
            this.layInvBankDetails.TextSize = new System.Drawing.Size(0, 0);
            this.layInvBankDetails.TextToControlDistance = 0;
            this.layInvBankDetails.TextVisible = false;
            // 
            // layDetails
            // 
            this.layDetails.CustomizationFormText = "Details";
            this.layDetails.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.layDetails.ExpandButtonVisible = true;
            this.layDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layDetails.Location = new System.Drawing.Point(0, 191);
            this.layDetails.Name = "layDetails";
            this.layDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layDetails.Size = new System.Drawing.Size(622, 49);
            this.layDetails.Text = "Details";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.txXtraVGrid3;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(616, 24);
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layBankHistory
            // 
            this.layBankHistory.CustomizationFormText = "layoutControlGroup2";
            this.layBankHistory.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.layBankHistory.ExpandButtonVisible = true;
            this.layBankHistory.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layBankHistory.Location = new System.Drawing.Point(0, 240);
            this.layBankHistory.Name = "layBankHistory";
            this.layBankHistory.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layBankHistory.Size = new System.Drawing.Size(622, 49);
            this.layBankHistory.Text = "Bank History";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txGrid1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(616, 24);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // MFDetailBook
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MFDetailBook";
            this.Size = new System.Drawing.Size(639, 229);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txXtraVGrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySchemeInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvBank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvBankDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBankHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

		}

		#endregion

		private BaseControls.Controls.TxLayoutControl txLayoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxXtraVGrid txXtraVGrid3;
        private FenbeNor.BaseControls.Controls.TxXtraVGrid txXtraVGrid2;
        private FenbeNor.BaseControls.Controls.TxXtraVGrid txXtraVGrid1;
        private DevExpress.XtraLayout.LayoutControlGroup laySchemeInfo;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layInvBank;
        private DevExpress.XtraLayout.LayoutControlItem layInvBankDetails;
        private DevExpress.XtraLayout.LayoutControlGroup layDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private FenbeNor.BaseControls.Controls.TxGrid txGrid1;
        private DevExpress.XtraLayout.LayoutControlGroup layBankHistory;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
	}
}
