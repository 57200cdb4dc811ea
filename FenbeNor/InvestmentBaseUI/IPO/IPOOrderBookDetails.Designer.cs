namespace FenbeNor.InvestmentBaseUI.IPO
{
    partial class IPOOrderBookDetails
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
            this.addressInformation1 = new FenbeNor.InvestmentBaseUI.IPO.AddressInformation();
            this.ipoOrderPaymentDetail1 = new FenbeNor.InvestmentBaseUI.IPO.IPOOrderPaymentDetail();
            this.ipoOrderandDPInfo1 = new FenbeNor.InvestmentBaseUI.IPO.IPOOrderandDPInfo();
            this.ipoBidDetail1 = new FenbeNor.InvestmentBaseUI.IPO.IPOBidDetail();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layOrderandDPInfo = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.splitterItem3 = new DevExpress.XtraLayout.SplitterItem();
            this.layPaymentDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAddressInformation = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBidDetails = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderandDPInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressInformation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBidDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.addressInformation1);
            this.txLayoutControl1.Controls.Add(this.ipoOrderPaymentDetail1);
            this.txLayoutControl1.Controls.Add(this.ipoOrderandDPInfo1);
            this.txLayoutControl1.Controls.Add(this.ipoBidDetail1);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(338, 139, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(686, 276);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // addressInformation1
            // 
            this.addressInformation1.Location = new System.Drawing.Point(5, 170);
            this.addressInformation1.Name = "addressInformation1";
            this.addressInformation1.Size = new System.Drawing.Size(660, 20);
            this.addressInformation1.TabIndex = 6;
            // 
            // ipoOrderPaymentDetail1
            // 
            this.ipoOrderPaymentDetail1.Location = new System.Drawing.Point(8, 218);
            this.ipoOrderPaymentDetail1.Name = "ipoOrderPaymentDetail1";
            this.ipoOrderPaymentDetail1.RequestObject = null;
            this.ipoOrderPaymentDetail1.RequestType = null;
            this.ipoOrderPaymentDetail1.Size = new System.Drawing.Size(654, 20);
            this.ipoOrderPaymentDetail1.TabIndex = 5;
            // 
            // ipoOrderandDPInfo1
            // 
            this.ipoOrderandDPInfo1.Location = new System.Drawing.Point(5, 24);
            this.ipoOrderandDPInfo1.Name = "ipoOrderandDPInfo1";
            this.ipoOrderandDPInfo1.Size = new System.Drawing.Size(660, 116);
            this.ipoOrderandDPInfo1.TabIndex = 7;
            // 
            // ipoBidDetail1
            // 
            this.ipoBidDetail1.Location = new System.Drawing.Point(4, 265);
            this.ipoBidDetail1.Name = "ipoBidDetail1";
            this.ipoBidDetail1.Padding = new System.Windows.Forms.Padding(1);
            this.ipoBidDetail1.RequestObject = null;
            this.ipoBidDetail1.RequestType = null;
            this.ipoBidDetail1.Size = new System.Drawing.Size(662, 90);
            this.ipoBidDetail1.TabIndex = 4;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layOrderandDPInfo,
            this.splitterItem3,
            this.layPaymentDetails,
            this.layAddressInformation,
            this.layBidDetails});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 2, 2);
            this.layoutControlGroup1.Size = new System.Drawing.Size(670, 359);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layOrderandDPInfo
            // 
            this.layOrderandDPInfo.CustomizationFormText = "Order Info";
            this.layOrderandDPInfo.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.layOrderandDPInfo.ExpandButtonVisible = true;
            this.layOrderandDPInfo.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layOrderandDPInfo.Location = new System.Drawing.Point(0, 0);
            this.layOrderandDPInfo.Name = "layOrderandDPInfo";
            this.layOrderandDPInfo.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layOrderandDPInfo.Size = new System.Drawing.Size(666, 141);
            this.layOrderandDPInfo.Text = "Order Info";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.ipoOrderandDPInfo1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 116);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(104, 116);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem4.Size = new System.Drawing.Size(660, 116);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // splitterItem3
            // 
            this.splitterItem3.AllowHotTrack = true;
            this.splitterItem3.CustomizationFormText = "splitterItem3";
            this.splitterItem3.Location = new System.Drawing.Point(0, 141);
            this.splitterItem3.Name = "splitterItem3";
            this.splitterItem3.Size = new System.Drawing.Size(666, 5);
            // 
            // layPaymentDetails
            // 
            this.layPaymentDetails.CustomizationFormText = "layoutControlGroup2";
            this.layPaymentDetails.DefaultLayoutType = DevExpress.XtraLayout.Utils.LayoutType.Horizontal;
            this.layPaymentDetails.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.layPaymentDetails.ExpandButtonVisible = true;
            this.layPaymentDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2});
            this.layPaymentDetails.Location = new System.Drawing.Point(0, 191);
            this.layPaymentDetails.Name = "layPaymentDetails";
            this.layPaymentDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layPaymentDetails.Size = new System.Drawing.Size(666, 51);
            this.layPaymentDetails.Text = "Payment Details";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ipoOrderPaymentDetail1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(658, 24);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layAddressInformation
            // 
            this.layAddressInformation.CustomizationFormText = "Address Detail";
            this.layAddressInformation.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.layAddressInformation.ExpandButtonVisible = true;
            this.layAddressInformation.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem3});
            this.layAddressInformation.Location = new System.Drawing.Point(0, 146);
            this.layAddressInformation.Name = "layAddressInformation";
            this.layAddressInformation.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layAddressInformation.Size = new System.Drawing.Size(666, 45);
            this.layAddressInformation.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layAddressInformation.Text = "Address Information";
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.addressInformation1;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(664, 24);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layBidDetails
            // 
            this.layBidDetails.CustomizationFormText = "Bid Details";
            this.layBidDetails.ExpandButtonMode = DevExpress.Utils.Controls.ExpandButtonMode.Inverted;
            this.layBidDetails.ExpandButtonVisible = true;
            this.layBidDetails.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1});
            this.layBidDetails.Location = new System.Drawing.Point(0, 242);
            this.layBidDetails.Name = "layBidDetails";
            this.layBidDetails.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layBidDetails.Size = new System.Drawing.Size(666, 113);
            this.layBidDetails.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layBidDetails.Text = "Bid Details";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ipoBidDetail1;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 92);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(199, 92);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(1, 1, 1, 1);
            this.layoutControlItem1.Size = new System.Drawing.Size(664, 92);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // IPOOrderBookDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "IPOOrderBookDetails";
            this.Size = new System.Drawing.Size(686, 276);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderandDPInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitterItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPaymentDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAddressInformation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBidDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.InvestmentBaseUI.IPO.IPOOrderPaymentDetail ipoOrderPaymentDetail1;
        private FenbeNor.InvestmentBaseUI.IPO.IPOBidDetail ipoBidDetail1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private AddressInformation addressInformation1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private IPOOrderandDPInfo ipoOrderandDPInfo1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlGroup layOrderandDPInfo;
        private DevExpress.XtraLayout.SplitterItem splitterItem3;
        private DevExpress.XtraLayout.LayoutControlGroup layPaymentDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlGroup layAddressInformation;
        private DevExpress.XtraLayout.LayoutControlGroup layBidDetails;

    }
}
