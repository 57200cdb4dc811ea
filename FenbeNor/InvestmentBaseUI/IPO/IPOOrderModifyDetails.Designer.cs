namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class IPOOrderModifyDetails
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
            this.components = new System.ComponentModel.Container();
            Dapfor.Net.Ui.Header header1 = new Dapfor.Net.Ui.Header();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.addressInformation1 = new FenbeNor.InvestmentBaseUI.IPO.AddressInformation();
            this.OrderDetails = new IPOOrderDetails();
            this.btnCancel = new BaseControls.Controls.CommandButton(this.components);
            this.btnSubmit = new BaseControls.Controls.CommandButton(this.components);
            this.IPOWatchGrid = new BaseControls.Controls.TxGrid();
            this.PaymentDetails = new IPOPaymentDetails();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.grpIP0Details = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAddressInfo = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layBidDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPaymentDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.IPOWatchGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIP0Details)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBidDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.addressInformation1);
            this.txLayoutControl1.Controls.Add(this.OrderDetails);
            this.txLayoutControl1.Controls.Add(this.btnCancel);
            this.txLayoutControl1.Controls.Add(this.btnSubmit);
            this.txLayoutControl1.Controls.Add(this.IPOWatchGrid);
            this.txLayoutControl1.Controls.Add(this.PaymentDetails);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(849, 473);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // addressInformation1
            // 
            this.addressInformation1.Location = new System.Drawing.Point(6, 84);
            this.addressInformation1.Name = "addressInformation1";
            this.addressInformation1.Size = new System.Drawing.Size(837, 101);
            this.addressInformation1.TabIndex = 11;
            // 
            // OrderDetails
            // 
            this.OrderDetails.Location = new System.Drawing.Point(5, 215);
            this.OrderDetails.Name = "OrderDetails";
            this.OrderDetails.PaymentMode = null;
            this.OrderDetails.Size = new System.Drawing.Size(414, 194);
            this.OrderDetails.TabIndex = 10;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(409, 416);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(78, 22);
            this.btnCancel.StyleController = this.txLayoutControl1;
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSubmit
            // 
            this.btnSubmit.Location = new System.Drawing.Point(336, 416);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(69, 22);
            this.btnSubmit.StyleController = this.txLayoutControl1;
            this.btnSubmit.TabIndex = 8;
            this.btnSubmit.Text = "Submit";
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // IPOWatchGrid
            // 
            this.IPOWatchGrid.Appearance.HorizontalLines = true;
            this.IPOWatchGrid.Appearance.VerticalLines = true;
            this.IPOWatchGrid.DataConnection.AllowNew = false;
            this.IPOWatchGrid.EnableBaloonToolTip = true;
            this.IPOWatchGrid.EnableLayoutChangeNotification = true;
            this.IPOWatchGrid.EnableOneTimeSort = false;
            this.IPOWatchGrid.EnablePattrenNotification = false;
            this.IPOWatchGrid.EnableToolTip = false;
            this.IPOWatchGrid.ExportFieldDelimiter = ",";
            this.IPOWatchGrid.ExportFieldWrapper = "\"";
            this.IPOWatchGrid.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Cell;
            this.IPOWatchGrid.HeaderAutoStrech = false;
            header1.Configurable = false;
            header1.StretchMode = Dapfor.Net.Ui.ColumnStretchMode.All;
            this.IPOWatchGrid.Headers.Add(header1);
            this.IPOWatchGrid.HideHeaderMenu = false;
            this.IPOWatchGrid.HideScroolBars = false;
            this.IPOWatchGrid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.None;
            this.IPOWatchGrid.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.Cell;
            this.IPOWatchGrid.Highlighting.Enabled = false;
            this.IPOWatchGrid.Highlighting.Fading = false;
            this.IPOWatchGrid.LayoutChanged = false;
            this.IPOWatchGrid.LayoutChangeWarningCaptionResID = null;
            this.IPOWatchGrid.LayoutChangeWarningResID = null;
            this.IPOWatchGrid.LayoutFilePath = null;
            this.IPOWatchGrid.Location = new System.Drawing.Point(6, 25);
            this.IPOWatchGrid.MatchType = FenbeNor.ObjectFactory.SearchMatchType.MatchAtStart;
            this.IPOWatchGrid.Name = "IPOWatchGrid";
            this.IPOWatchGrid.NotifyRowChange = false;
            this.IPOWatchGrid.RegularExpression = null;
            this.IPOWatchGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.IPOWatchGrid.SearchField = null;
            this.IPOWatchGrid.ShowNegative = true;
            this.IPOWatchGrid.ShowZeroValue = true;
            this.IPOWatchGrid.Size = new System.Drawing.Size(837, 55);
            this.IPOWatchGrid.TabIndex = 0;
            this.IPOWatchGrid.Text = "txGrid1";
            this.IPOWatchGrid.Threadsafety.AsynchronousUpdates = false;
            this.IPOWatchGrid.Tooltips.Orientation = System.Drawing.ContentAlignment.TopLeft;
            this.IPOWatchGrid.TreatTabAsNextRowNavigation = false;
            // 
            // PaymentDetails
            // 
            this.PaymentDetails.Location = new System.Drawing.Point(429, 215);
            this.PaymentDetails.Name = "PaymentDetails";
            this.PaymentDetails.Size = new System.Drawing.Size(415, 194);
            this.PaymentDetails.TabIndex = 2;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.grpIP0Details,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.emptySpaceItem2,
            this.emptySpaceItem3,
            this.layBidDetails,
            this.layPaymentDetails});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(849, 473);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // grpIP0Details
            // 
            this.grpIP0Details.CustomizationFormText = "IPO Details";
            this.grpIP0Details.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4,
            this.layAddressInfo});
            this.grpIP0Details.Location = new System.Drawing.Point(0, 0);
            this.grpIP0Details.Name = "grpIP0Details";
            this.grpIP0Details.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.grpIP0Details.Size = new System.Drawing.Size(849, 191);
            this.grpIP0Details.Text = "IPO Details";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.IPOWatchGrid;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 59);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(104, 59);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(841, 59);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layAddressInfo
            // 
            this.layAddressInfo.Control = this.addressInformation1;
            this.layAddressInfo.CustomizationFormText = "layoutControlItem1";
            this.layAddressInfo.Location = new System.Drawing.Point(0, 59);
            this.layAddressInfo.MaxSize = new System.Drawing.Size(0, 105);
            this.layAddressInfo.MinSize = new System.Drawing.Size(104, 105);
            this.layAddressInfo.Name = "layAddressInfo";
            this.layAddressInfo.Size = new System.Drawing.Size(841, 105);
            this.layAddressInfo.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layAddressInfo.Text = "layAddressInfo";
            this.layAddressInfo.TextSize = new System.Drawing.Size(0, 0);
            this.layAddressInfo.TextToControlDistance = 0;
            this.layAddressInfo.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.btnSubmit;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(334, 414);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(73, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(73, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(73, 59);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.btnCancel;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(407, 414);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(82, 26);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(82, 59);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 414);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(334, 59);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(489, 414);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(360, 59);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layBidDetails
            // 
            this.layBidDetails.CustomizationFormText = "Bid Details";
            this.layBidDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layBidDetails.Location = new System.Drawing.Point(0, 191);
            this.layBidDetails.Name = "layBidDetails";
            this.layBidDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layBidDetails.Size = new System.Drawing.Size(424, 223);
            this.layBidDetails.Text = "Bid Details";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.OrderDetails;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 198);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 198);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(418, 198);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layPaymentDetails
            // 
            this.layPaymentDetails.CustomizationFormText = "layPaymentDetails";
            this.layPaymentDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layPaymentDetails.Location = new System.Drawing.Point(424, 191);
            this.layPaymentDetails.Name = "layPaymentDetails";
            this.layPaymentDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layPaymentDetails.Size = new System.Drawing.Size(425, 223);
            this.layPaymentDetails.Text = "Payment Details";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.PaymentDetails;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 198);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 198);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(419, 198);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // IPOOrderModifyDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "IPOOrderModifyDetails";
            this.Size = new System.Drawing.Size(849, 473);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.IPOWatchGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpIP0Details)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBidDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private IPOPaymentDetails PaymentDetails;
        private IPOBidDetail ipoBidDetail1;
        private BaseControls.Controls.TxGrid IPOWatchGrid;
        private DevExpress.XtraLayout.LayoutControlGroup grpIP0Details;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private BaseControls.Controls.CommandButton btnCancel;
        private BaseControls.Controls.CommandButton btnSubmit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private IPOOrderDetails OrderDetails;
        private DevExpress.XtraLayout.LayoutControlGroup layBidDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layPaymentDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private AddressInformation addressInformation1;
        private DevExpress.XtraLayout.LayoutControlItem layAddressInfo;
    }
}
