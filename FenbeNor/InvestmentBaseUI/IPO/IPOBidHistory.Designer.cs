namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class IPOBidHistory
    {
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
            this.grdIPOHistory = new FenbeNor.BaseControls.Controls.TxGrid();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup3 = new DevExpress.XtraLayout.LayoutControlGroup();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdIPOHistory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.grdIPOHistory);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(42, 139, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(826, 107);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // grdIPOHistory
            // 
            this.grdIPOHistory.Appearance.HorizontalLines = true;
            this.grdIPOHistory.Appearance.VerticalLines = true;
            this.grdIPOHistory.DataConnection.AllowNew = false;
            this.grdIPOHistory.EnableBaloonToolTip = true;
            this.grdIPOHistory.EnableLayoutChangeNotification = false;
            this.grdIPOHistory.EnableOneTimeSort = false;
            this.grdIPOHistory.EnablePattrenNotification = false;
            this.grdIPOHistory.EnableToolTip = false;
            this.grdIPOHistory.ExportFieldDelimiter = ",";
            this.grdIPOHistory.ExportFieldWrapper = "\"";
            this.grdIPOHistory.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Row;
            this.grdIPOHistory.HideHeaderMenu = false;
            this.grdIPOHistory.HideScroolBars = false;
            this.grdIPOHistory.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.LeadingCell;
            this.grdIPOHistory.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.CurrentCell;
            this.grdIPOHistory.Highlighting.Enabled = false;
            this.grdIPOHistory.Highlighting.Fading = false;
            this.grdIPOHistory.LayoutChanged = false;
            this.grdIPOHistory.LayoutChangeWarningCaptionResID = null;
            this.grdIPOHistory.LayoutChangeWarningResID = null;
            this.grdIPOHistory.LayoutFilePath = null;
            this.grdIPOHistory.Location = new System.Drawing.Point(2, 2);
            this.grdIPOHistory.MatchType = FenbeNor.ObjectFactory.SearchMatchType.LessThan;
            this.grdIPOHistory.Name = "grdIPOHistory";
            this.grdIPOHistory.NotifyRowChange = false;
            this.grdIPOHistory.RegularExpression = null;
            this.grdIPOHistory.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.grdIPOHistory.SearchField = null;
            this.grdIPOHistory.ShowNegative = true;
            this.grdIPOHistory.ShowZeroValue = true;
            this.grdIPOHistory.Size = new System.Drawing.Size(822, 103);
            this.grdIPOHistory.TabIndex = 2;
            this.grdIPOHistory.TabStop = false;
            this.grdIPOHistory.Text = "txGrid1";
            this.grdIPOHistory.Threadsafety.AsynchronousUpdates = false;
            this.grdIPOHistory.DoubleClick += new System.EventHandler(this.grdIPOHistory_DoubleClick);
            this.grdIPOHistory.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.grdIPOHistory_MouseDoubleClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(826, 107);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.grdIPOHistory;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(826, 107);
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
            // IPOBidHistory
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "IPOBidHistory";
            this.Size = new System.Drawing.Size(826, 107);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdIPOHistory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components = null;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxGrid grdIPOHistory;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private string m_sRequestType;
        private FenbeNor.ObjectFactory.BaseObject m_RequestObj;
        private FenbeNor.ObjectFactory.OperationCompeled m_OperationCompleted;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup3;
    }
}
