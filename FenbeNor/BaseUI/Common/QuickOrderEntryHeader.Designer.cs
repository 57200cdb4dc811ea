namespace FenbeNor.BaseUI.Common
{
    partial class QuickOrderEntryHeader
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
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblSELL = new FenbeNor.BaseControls.Controls.Label();
            this.lblBuy = new FenbeNor.BaseControls.Controls.Label();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laySpreadBuy = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySpreadSell = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySpreadBuy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySpreadSell)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblSELL);
            this.txLayoutControl1.Controls.Add(this.lblBuy);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(241, 14);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblSELL
            // 
            this.lblSELL.Appearance.BackColor = System.Drawing.Color.BlueViolet;
            this.lblSELL.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblSELL.Location = new System.Drawing.Point(19, 0);
            this.lblSELL.Name = "lblSELL";
            this.lblSELL.Size = new System.Drawing.Size(22, 13);
            this.lblSELL.StyleController = this.txLayoutControl1;
            this.lblSELL.TabIndex = 18;
            this.lblSELL.Text = "SELL";
            // 
            // lblBuy
            // 
            this.lblBuy.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblBuy.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblBuy.Location = new System.Drawing.Point(0, 0);
            this.lblBuy.Name = "lblBuy";
            this.lblBuy.Size = new System.Drawing.Size(19, 13);
            this.lblBuy.StyleController = this.txLayoutControl1;
            this.lblBuy.TabIndex = 17;
            this.lblBuy.Text = "BUY";
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laySpreadBuy,
            this.laySpreadSell});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(241, 14);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // laySpreadBuy
            // 
            this.laySpreadBuy.Control = this.lblBuy;
            this.laySpreadBuy.CustomizationFormText = "laySpreadBuy";
            this.laySpreadBuy.Location = new System.Drawing.Point(0, 0);
            this.laySpreadBuy.Name = "laySpreadBuy";
            this.laySpreadBuy.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.laySpreadBuy.Size = new System.Drawing.Size(19, 14);
            this.laySpreadBuy.Text = "laySpreadBuy";
            this.laySpreadBuy.TextSize = new System.Drawing.Size(0, 0);
            this.laySpreadBuy.TextToControlDistance = 0;
            this.laySpreadBuy.TextVisible = false;
            // 
            // laySpreadSell
            // 
            this.laySpreadSell.Control = this.lblSELL;
            this.laySpreadSell.CustomizationFormText = "laySpreadSell";
            this.laySpreadSell.Location = new System.Drawing.Point(19, 0);
            this.laySpreadSell.Name = "laySpreadSell";
            this.laySpreadSell.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.laySpreadSell.Size = new System.Drawing.Size(222, 14);
            this.laySpreadSell.Text = "laySpreadSell";
            this.laySpreadSell.TextSize = new System.Drawing.Size(0, 0);
            this.laySpreadSell.TextToControlDistance = 0;
            this.laySpreadSell.TextVisible = false;
            // 
            // QuickOrderEntryHeader
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "QuickOrderEntryHeader";
            this.Size = new System.Drawing.Size(241, 14);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySpreadBuy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySpreadSell)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.Label lblBuy;
        private DevExpress.XtraLayout.LayoutControlItem laySpreadBuy;
        private FenbeNor.BaseControls.Controls.Label lblSELL;
        private DevExpress.XtraLayout.LayoutControlItem laySpreadSell;
    }
}
