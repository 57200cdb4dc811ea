namespace FenbeNor.BaseUI.Common
{
    partial class QuantityShortcuts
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
            this.cmdClose = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtQty = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbKey = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlGroup2 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layKey = new DevExpress.XtraLayout.LayoutControlItem();
            this.layQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKey.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layKey)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdClose
            // 
            this.cmdClose.Image = FenbeNor.BaseUI.Properties.Resources.Close_16x16;
            this.cmdClose.Location = new System.Drawing.Point(175, 2);
            this.cmdClose.Margin = new System.Windows.Forms.Padding(1);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(23, 21);
            this.cmdClose.TabIndex = 2;
            this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txtQty);
            this.txLayoutControl1.Controls.Add(this.cmbKey);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(201, 88);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txtQty
            // 
            this.txtQty.EnableAutoFocus = true;
            this.txtQty.Location = new System.Drawing.Point(27, 48);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Mask.EditMask = "#######";
            this.txtQty.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.txtQty.Properties.ReadOnly = true;
            this.txtQty.Size = new System.Drawing.Size(169, 20);
            this.txtQty.StyleController = this.txLayoutControl1;
            this.txtQty.TabIndex = 1;
            // 
            // cmbKey
            // 
            this.cmbKey.AllowNew = false;
            this.cmbKey.EnableAutoFocus = true;
            this.cmbKey.Location = new System.Drawing.Point(27, 24);
            this.cmbKey.Name = "cmbKey";
            this.cmbKey.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Plus)});
            this.cmbKey.Size = new System.Drawing.Size(169, 20);
            this.cmbKey.StyleController = this.txLayoutControl1;
            this.cmbKey.TabIndex = 0;
            this.cmbKey.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.cmbKey_ButtonClick);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlGroup2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(201, 88);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlGroup2
            // 
            this.layoutControlGroup2.CustomizationFormText = "Quantity Shortcuts";
            this.layoutControlGroup2.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layKey,
            this.layQty,
            this.emptySpaceItem1});
            this.layoutControlGroup2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup2.Name = "layoutControlGroup2";
            this.layoutControlGroup2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup2.Size = new System.Drawing.Size(201, 88);
            this.layoutControlGroup2.Text = "Quantity Shortcuts";
            // 
            // layKey
            // 
            this.layKey.Control = this.cmbKey;
            this.layKey.CustomizationFormText = "Key";
            this.layKey.Location = new System.Drawing.Point(0, 0);
            this.layKey.Name = "layKey";
            this.layKey.Size = new System.Drawing.Size(195, 24);
            this.layKey.Text = "Key";
            this.layKey.TextSize = new System.Drawing.Size(18, 13);
            // 
            // layQty
            // 
            this.layQty.Control = this.txtQty;
            this.layQty.CustomizationFormText = "Qty";
            this.layQty.Location = new System.Drawing.Point(0, 24);
            this.layQty.Name = "layQty";
            this.layQty.Size = new System.Drawing.Size(195, 24);
            this.layQty.Text = "Qty";
            this.layQty.TextSize = new System.Drawing.Size(18, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 48);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(195, 15);
            this.emptySpaceItem1.Text = "Add : [+] , Save : [Tick Mark]";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(18, 0);
            this.emptySpaceItem1.TextVisible = true;
            // 
            // QuantityShortcuts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "QuantityShortcuts";
            this.Size = new System.Drawing.Size(201, 88);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbKey.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layKey)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.TxLookUpEdit cmbKey;
        private DevExpress.XtraLayout.LayoutControlItem layKey;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtQty;
        private DevExpress.XtraLayout.LayoutControlItem layQty;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdClose;
    }
}
