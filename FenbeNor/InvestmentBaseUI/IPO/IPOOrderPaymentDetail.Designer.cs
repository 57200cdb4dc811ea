namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class IPOOrderPaymentDetail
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
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.grdOnline = new FenbeNor.BaseControls.Controls.TxGrid();
            this.grdChequeDD = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdOnline)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChequeDD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.grdOnline);
            this.txLayoutControl1.Controls.Add(this.grdChequeDD);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(42, 139, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(826, 279);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // grdOnline
            // 
            this.grdOnline.Appearance.HorizontalLines = true;
            this.grdOnline.Appearance.VerticalLines = true;
            this.grdOnline.DataConnection.AllowNew = false;
            this.grdOnline.EnableBaloonToolTip = true;
            this.grdOnline.EnableLayoutChangeNotification = false;
            this.grdOnline.EnableOneTimeSort = false;
            this.grdOnline.EnablePattrenNotification = false;
            this.grdOnline.EnableToolTip = false;
            this.grdOnline.ExportFieldDelimiter = ",";
            this.grdOnline.ExportFieldWrapper = "\"";
            this.grdOnline.FocusSettings.Mode = (Dapfor.Net.Ui.FocusMode)1;
            this.grdOnline.HeaderAutoStrech = false;
            this.grdOnline.HideHeaderMenu = false;
            this.grdOnline.HideScroolBars = false;
            this.grdOnline.Hierarchy.ButtonBehaviour = (Dapfor.Net.Ui.ExpansionButtonBehaviour)2;
            this.grdOnline.HighlighMode = (FenbeNor.ObjectFactory.NotifyMode)1;
            this.grdOnline.Highlighting.Enabled = false;
            this.grdOnline.Highlighting.Fading = false;
            this.grdOnline.LayoutChanged = false;
            this.grdOnline.LayoutChangeWarningCaptionResID = null;
            this.grdOnline.LayoutChangeWarningResID = null;
            this.grdOnline.LayoutFilePath = null;
            this.grdOnline.Location = new System.Drawing.Point(2, 127);
            this.grdOnline.MatchType = (FenbeNor.ObjectFactory.SearchMatchType)1;
            this.grdOnline.Name = "grdOnline";
            this.grdOnline.NotifyRowChange = false;
            this.grdOnline.RegularExpression = null;
            this.grdOnline.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdOnline.SearchField = null;
            this.grdOnline.ShowNegative = true;
            this.grdOnline.ShowZeroValue = true;
            this.grdOnline.Size = new System.Drawing.Size(822, 150);
            this.grdOnline.TabIndex = 4;
            this.grdOnline.TabStop = false;
            this.grdOnline.Text = "txGrid1";
            this.grdOnline.Threadsafety.AsynchronousUpdates = false;
            // 
            // grdChequeDD
            // 
            this.grdChequeDD.Appearance.HorizontalLines = true;
            this.grdChequeDD.Appearance.VerticalLines = true;
            this.grdChequeDD.DataConnection.AllowNew = false;
            this.grdChequeDD.EnableBaloonToolTip = true;
            this.grdChequeDD.EnableLayoutChangeNotification = false;
            this.grdChequeDD.EnableOneTimeSort = false;
            this.grdChequeDD.EnablePattrenNotification = false;
            this.grdChequeDD.EnableToolTip = false;
            this.grdChequeDD.ExportFieldDelimiter = ",";
            this.grdChequeDD.ExportFieldWrapper = "\"";
            this.grdChequeDD.FocusSettings.Mode = (Dapfor.Net.Ui.FocusMode)1;
            this.grdChequeDD.HeaderAutoStrech = false;
            this.grdChequeDD.HideHeaderMenu = false;
            this.grdChequeDD.HideScroolBars = false;
            this.grdChequeDD.Hierarchy.ButtonBehaviour = (Dapfor.Net.Ui.ExpansionButtonBehaviour)2;
            this.grdChequeDD.HighlighMode = (FenbeNor.ObjectFactory.NotifyMode)1;
            this.grdChequeDD.Highlighting.Enabled = false;
            this.grdChequeDD.Highlighting.Fading = false;
            this.grdChequeDD.LayoutChanged = false;
            this.grdChequeDD.LayoutChangeWarningCaptionResID = null;
            this.grdChequeDD.LayoutChangeWarningResID = null;
            this.grdChequeDD.LayoutFilePath = null;
            this.grdChequeDD.Location = new System.Drawing.Point(2, 2);
            this.grdChequeDD.MatchType = (FenbeNor.ObjectFactory.SearchMatchType)1;
            this.grdChequeDD.Name = "grdChequeDD";
            this.grdChequeDD.NotifyRowChange = false;
            this.grdChequeDD.RegularExpression = null;
            this.grdChequeDD.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdChequeDD.SearchField = null;
            this.grdChequeDD.ShowNegative = true;
            this.grdChequeDD.ShowZeroValue = true;
            this.grdChequeDD.Size = new System.Drawing.Size(822, 121);
            this.grdChequeDD.TabIndex = 2;
            this.grdChequeDD.TabStop = false;
            this.grdChequeDD.Text = "txGrid1";
            this.grdChequeDD.Threadsafety.AsynchronousUpdates = false;
            this.grdChequeDD.Click += new System.EventHandler(this.grdChequeDD_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(826, 279);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grdChequeDD;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(826, 125);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup2.ExpandButtonVisible = true;
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 334);
            this.layoutControlGroup2.Name = "layOnline";
            this.layoutControlGroup2.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup2.Size = new System.Drawing.Size(1068, 47);
            this.layoutControlGroup2.Text = "Payment Details - Online";
            // 
            // layoutControlGroup3
            // 
            this.layoutControlGroup3.CustomizationFormText = "layoutControlGroup2";
            this.layoutControlGroup3.ExpandButtonVisible = true;
            this.layoutControlGroup3.Location = new System.Drawing.Point(0, 334);
            this.layoutControlGroup3.Name = "layOnline";
            this.layoutControlGroup3.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup3.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlGroup3.Size = new System.Drawing.Size(1068, 47);
            this.layoutControlGroup3.Text = "Payment Details - Online";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.grdOnline;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 125);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(826, 154);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // IPOOrderPaymentDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "IPOOrderPaymentDetail";
            this.Size = new System.Drawing.Size(826, 279);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdOnline)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdChequeDD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxGrid grdChequeDD;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
        private FenbeNor.BaseControls.Controls.TxGrid grdOnline;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
    }
}
