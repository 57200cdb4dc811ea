using FenbeNor.BaseControls.Controls;
namespace FenbeNor.BaseUI.Common
{
    partial class OrderEntryHeader : DevExpress.XtraEditors.XtraUserControl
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
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblSELL = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblBuy = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblLastTradeTime = new FenbeNor.BaseControls.Controls.TxLabelDateTimeControl();
            this.lblVolumeData = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblLTP = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblLastTradeTimeCaption = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblVolume = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblAsk = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblAskPrice = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.lblLTPCaption = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblBid = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblBidPrice = new FenbeNor.BaseControls.Controls.TxLabelNumericControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem12 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.laySpreadBuy = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySpreadSell = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySpreadBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySpreadSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblSELL);
            this.txLayoutControl1.Controls.Add(this.lblBuy);
            this.txLayoutControl1.Controls.Add(this.lblLastTradeTime);
            this.txLayoutControl1.Controls.Add(this.lblVolumeData);
            this.txLayoutControl1.Controls.Add(this.lblLTP);
            this.txLayoutControl1.Controls.Add(this.lblLastTradeTimeCaption);
            this.txLayoutControl1.Controls.Add(this.lblVolume);
            this.txLayoutControl1.Controls.Add(this.lblAsk);
            this.txLayoutControl1.Controls.Add(this.lblAskPrice);
            this.txLayoutControl1.Controls.Add(this.lblLTPCaption);
            this.txLayoutControl1.Controls.Add(this.lblBid);
            this.txLayoutControl1.Controls.Add(this.lblBidPrice);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(551, 35);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblSELL
            // 
            this.lblSELL.Appearance.BackColor = System.Drawing.Color.BlueViolet;
            this.lblSELL.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblSELL.Location = new System.Drawing.Point(495, 2);
            this.lblSELL.Name = "lblSELL";
            this.lblSELL.Size = new System.Drawing.Size(22, 13);
            this.lblSELL.StyleController = this.txLayoutControl1;
            this.lblSELL.TabIndex = 17;
            this.lblSELL.Text = "SELL";
            // 
            // lblBuy
            // 
            this.lblBuy.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblBuy.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblBuy.Location = new System.Drawing.Point(472, 2);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.Size = new System.Drawing.Size(19, 13);
            this.lblBuy.StyleController = this.txLayoutControl1;
            this.lblBuy.TabIndex = 16;
            this.lblBuy.Text = "BUY";
            // 
            // lblLastTradeTime
            // 
            this.lblLastTradeTime.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLastTradeTime.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblLastTradeTime.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLastTradeTime.FormatString = "HH:mm:ss";
            this.lblLastTradeTime.Location = new System.Drawing.Point(325, 20);
            this.lblLastTradeTime.MinimumSize = new System.Drawing.Size(50, 13);
            this.lblLastTradeTime.Name = "lblLastTradeTime";
            this.lblLastTradeTime.Size = new System.Drawing.Size(105, 13);
            this.lblLastTradeTime.StyleController = this.txLayoutControl1;
            this.lblLastTradeTime.TabIndex = 15;
            this.lblLastTradeTime.UseFormater = true;
            // 
            // lblVolumeData
            // 
            this.lblVolumeData.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVolumeData.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblVolumeData.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVolumeData.FormatString = "{0:##}";
            this.lblVolumeData.Location = new System.Drawing.Point(244, 19);
            this.lblVolumeData.MinimumSize = new System.Drawing.Size(50, 13);
            this.lblVolumeData.Name = "lblVolumeData";
            this.lblVolumeData.ShowZeroValue = true;
            this.lblVolumeData.Size = new System.Drawing.Size(77, 14);
            this.lblVolumeData.StyleController = this.txLayoutControl1;
            this.lblVolumeData.TabIndex = 14;
            // 
            // lblLTP
            // 
            this.lblLTP.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLTP.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblLTP.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLTP.FormatString = "{0:#,#0.00}";
            this.lblLTP.Location = new System.Drawing.Point(161, 19);
            this.lblLTP.MinimumSize = new System.Drawing.Size(50, 13);
            this.lblLTP.Name = "lblLTP";
            this.lblLTP.ShowZeroValue = true;
            this.lblLTP.Size = new System.Drawing.Size(79, 14);
            this.lblLTP.StyleController = this.txLayoutControl1;
            this.lblLTP.TabIndex = 13;
            this.lblLTP.Text = "0.00";
            // 
            // lblLastTradeTimeCaption
            // 
            this.lblLastTradeTimeCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblLastTradeTimeCaption.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblLastTradeTimeCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLastTradeTimeCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblLastTradeTimeCaption.Location = new System.Drawing.Point(325, 2);
            this.lblLastTradeTimeCaption.MinimumSize = new System.Drawing.Size(50, 13);
            this.lblLastTradeTimeCaption.Name = "lblLastTradeTimeCaption";
            this.lblLastTradeTimeCaption.Size = new System.Drawing.Size(105, 14);
            this.lblLastTradeTimeCaption.StyleController = this.txLayoutControl1;
            this.lblLastTradeTimeCaption.TabIndex = 9;
            this.lblLastTradeTimeCaption.Text = "Last Trade Time";
            // 
            // lblVolume
            // 
            this.lblVolume.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblVolume.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblVolume.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblVolume.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblVolume.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblVolume.Location = new System.Drawing.Point(244, 2);
            this.lblVolume.MinimumSize = new System.Drawing.Size(50, 13);
            this.lblVolume.Name = "lblVolume";
            this.lblVolume.Size = new System.Drawing.Size(77, 13);
            this.lblVolume.StyleController = this.txLayoutControl1;
            this.lblVolume.TabIndex = 8;
            this.lblVolume.Text = "Volume";
            // 
            // lblAsk
            // 
            this.lblAsk.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblAsk.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblAsk.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAsk.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblAsk.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAsk.Location = new System.Drawing.Point(80, 2);
            this.lblAsk.MinimumSize = new System.Drawing.Size(50, 13);
            this.lblAsk.Name = "lblAsk";
            this.lblAsk.Size = new System.Drawing.Size(77, 13);
            this.lblAsk.StyleController = this.txLayoutControl1;
            this.lblAsk.TabIndex = 6;
            this.lblAsk.Text = "Ask";
            // 
            // lblAskPrice
            // 
            this.lblAskPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblAskPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblAskPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblAskPrice.FormatString = "{0:#,#0.00}";
            this.lblAskPrice.Location = new System.Drawing.Point(80, 19);
            this.lblAskPrice.MinimumSize = new System.Drawing.Size(50, 13);
            this.lblAskPrice.Name = "lblAskPrice";
            this.lblAskPrice.ShowZeroValue = true;
            this.lblAskPrice.Size = new System.Drawing.Size(77, 13);
            this.lblAskPrice.StyleController = this.txLayoutControl1;
            this.lblAskPrice.TabIndex = 12;
            this.lblAskPrice.Text = "0.00";
            // 
            // lblLTPCaption
            // 
            this.lblLTPCaption.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblLTPCaption.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblLTPCaption.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblLTPCaption.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblLTPCaption.Location = new System.Drawing.Point(161, 2);
            this.lblLTPCaption.MinimumSize = new System.Drawing.Size(50, 13);
            this.lblLTPCaption.Name = "lblLTPCaption";
            this.lblLTPCaption.Size = new System.Drawing.Size(79, 13);
            this.lblLTPCaption.StyleController = this.txLayoutControl1;
            this.lblLTPCaption.TabIndex = 7;
            this.lblLTPCaption.Text = "LTP";
            // 
            // lblBid
            // 
            this.lblBid.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblBid.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblBid.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBid.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblBid.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBid.Location = new System.Drawing.Point(2, 2);
            this.lblBid.MinimumSize = new System.Drawing.Size(50, 13);
            this.lblBid.Name = "lblBid";
            this.lblBid.Size = new System.Drawing.Size(74, 13);
            this.lblBid.StyleController = this.txLayoutControl1;
            this.lblBid.TabIndex = 5;
            this.lblBid.Text = "Bid";
            // 
            // lblBidPrice
            // 
            this.lblBidPrice.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblBidPrice.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblBidPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBidPrice.FormatString = "{0:#,#0.00}";
            this.lblBidPrice.Location = new System.Drawing.Point(2, 19);
            this.lblBidPrice.MinimumSize = new System.Drawing.Size(50, 13);
            this.lblBidPrice.Name = "lblBidPrice";
            this.lblBidPrice.ShowZeroValue = true;
            this.lblBidPrice.Size = new System.Drawing.Size(74, 13);
            this.lblBidPrice.StyleController = this.txLayoutControl1;
            this.lblBidPrice.TabIndex = 11;
            this.lblBidPrice.Text = "0.00";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AppearanceItemCaption.ForeColor = System.Drawing.Color.White;
            this.layoutControlGroup1.AppearanceItemCaption.Options.UseForeColor = true;
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem5,
            this.layoutControlItem6,
            this.layoutControlItem8,
            this.layoutControlItem9,
            this.layoutControlItem10,
            this.layoutControlItem11,
            this.layoutControlItem12,
            this.emptySpaceItem3,
            this.laySpreadBuy,
            this.laySpreadSell,
            this.emptySpaceItem5,
            this.emptySpaceItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(551, 35);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem2.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem2.Control = this.lblBid;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(78, 17);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(78, 17);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(78, 17);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem3.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem3.Control = this.lblAsk;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(78, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(81, 17);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(81, 17);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(81, 17);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem4.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem4.Control = this.lblLTPCaption;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(159, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(83, 17);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(83, 17);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(83, 17);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem5.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem5.Control = this.lblVolume;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(242, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(81, 17);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(81, 17);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(81, 17);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.AppearanceItemCaption.Options.UseTextOptions = true;
            this.layoutControlItem6.AppearanceItemCaption.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.layoutControlItem6.Control = this.lblLastTradeTimeCaption;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(323, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(109, 18);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(109, 18);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(109, 18);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lblBidPrice;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(0, 17);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(78, 17);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(78, 17);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(78, 18);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.lblAskPrice;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(78, 17);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(81, 17);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(81, 17);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(81, 18);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.lblLTP;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(159, 17);
            this.layoutControlItem10.MaxSize = new System.Drawing.Size(83, 18);
            this.layoutControlItem10.MinSize = new System.Drawing.Size(83, 18);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(83, 18);
            this.layoutControlItem10.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.lblVolumeData;
            this.layoutControlItem11.CustomizationFormText = "layoutControlItem11";
            this.layoutControlItem11.Location = new System.Drawing.Point(242, 17);
            this.layoutControlItem11.MaxSize = new System.Drawing.Size(81, 18);
            this.layoutControlItem11.MinSize = new System.Drawing.Size(81, 18);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(81, 18);
            this.layoutControlItem11.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem11.Text = "layoutControlItem11";
            this.layoutControlItem11.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            this.layoutControlItem11.TextVisible = false;
            // 
            // layoutControlItem12
            // 
            this.layoutControlItem12.Control = this.lblLastTradeTime;
            this.layoutControlItem12.CustomizationFormText = "layoutControlItem12";
            this.layoutControlItem12.Location = new System.Drawing.Point(323, 18);
            this.layoutControlItem12.MaxSize = new System.Drawing.Size(109, 17);
            this.layoutControlItem12.MinSize = new System.Drawing.Size(109, 17);
            this.layoutControlItem12.Name = "layoutControlItem12";
            this.layoutControlItem12.Size = new System.Drawing.Size(109, 17);
            this.layoutControlItem12.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem12.Text = "layoutControlItem12";
            this.layoutControlItem12.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem12.TextToControlDistance = 0;
            this.layoutControlItem12.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(519, 0);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(32, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(32, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(32, 17);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // laySpreadBuy
            // 
            this.laySpreadBuy.Control = this.lblBuy;
            this.laySpreadBuy.CustomizationFormText = "laySpreadBuy";
            this.laySpreadBuy.Location = new System.Drawing.Point(470, 0);
            this.laySpreadBuy.Name = "laySpreadBuy";
            this.laySpreadBuy.Size = new System.Drawing.Size(23, 17);
            this.laySpreadBuy.Text = "laySpreadBuy";
            this.laySpreadBuy.TextSize = new System.Drawing.Size(0, 0);
            this.laySpreadBuy.TextToControlDistance = 0;
            this.laySpreadBuy.TextVisible = false;
            // 
            // laySpreadSell
            // 
            this.laySpreadSell.Control = this.lblSELL;
            this.laySpreadSell.CustomizationFormText = "laySpreadSell";
            this.laySpreadSell.Location = new System.Drawing.Point(493, 0);
            this.laySpreadSell.Name = "laySpreadSell";
            this.laySpreadSell.Size = new System.Drawing.Size(26, 17);
            this.laySpreadSell.Text = "laySpreadSell";
            this.laySpreadSell.TextSize = new System.Drawing.Size(0, 0);
            this.laySpreadSell.TextToControlDistance = 0;
            this.laySpreadSell.TextVisible = false;
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(470, 17);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(81, 18);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(432, 0);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(38, 35);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // OrderEntryHeader
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OrderEntryHeader";
            this.Size = new System.Drawing.Size(551, 35);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySpreadBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySpreadSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TxLabelNumericControl lblLTP;
        private Label lblLastTradeTimeCaption;
        private Label lblVolume;
        private Label lblLTPCaption;
        private Label lblAsk;
        private Label lblBid;
        private TxLabelDateTimeControl lblLastTradeTime;
        private TxLabelNumericControl lblVolumeData;
        private TxLabelNumericControl lblAskPrice;
        private TxLabelNumericControl lblBidPrice;

        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private Label lblSELL;
        private Label lblBuy;
        private DevExpress.XtraLayout.LayoutControlItem laySpreadBuy;
        private DevExpress.XtraLayout.LayoutControlItem laySpreadSell;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
    }
}
