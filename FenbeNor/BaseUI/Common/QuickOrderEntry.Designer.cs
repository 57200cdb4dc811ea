using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraNavBar;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.BaseUI.Common
{
    partial class QuickOrderEntry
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
            this.txLayoutControl1 = new TxLayoutControl();
            this.orderEntryHeader = new QuickOrderEntryHeader();
            this.ctrlOrderEntry = new DepthOrderEntry();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGroupOEHeader = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layOEHeader = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOEHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOEHeader)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.orderEntryHeader);
            this.txLayoutControl1.Controls.Add(this.ctrlOrderEntry);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Margin = new System.Windows.Forms.Padding(0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new Rectangle(42, 139, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(792, 62);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // orderEntryHeader
            // 
            this.orderEntryHeader.Appearance.BackColor = Color.Transparent;
            this.orderEntryHeader.Appearance.Options.UseBackColor = true;
            this.orderEntryHeader.Location = new System.Drawing.Point(0, 0);
            this.orderEntryHeader.Margin = new System.Windows.Forms.Padding(0);
            this.orderEntryHeader.Name = "orderEntryHeader";
            this.orderEntryHeader.Size = new System.Drawing.Size(792, 20);
            this.orderEntryHeader.TabIndex = 11;
            // 
            // ctrlOrderEntry
            // 
            this.ctrlOrderEntry.IsDepthOrderEntry = false;
            this.ctrlOrderEntry.Location = new System.Drawing.Point(0, 3);
            this.ctrlOrderEntry.Margin = new System.Windows.Forms.Padding(0);
            this.ctrlOrderEntry.Name = "ctrlOrderEntry";
            this.ctrlOrderEntry.RequestOrderObject = null;
            this.ctrlOrderEntry.Size = new System.Drawing.Size(792, 59);
            this.ctrlOrderEntry.TabIndex = 6;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,this.layGroupOEHeader});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(792, 62);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ctrlOrderEntry;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 3);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem1.Size = new System.Drawing.Size(792, 59);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layGroupOEHeader
            // 
            this.layGroupOEHeader.CustomizationFormText = "layGroupOEHeader";
            this.layGroupOEHeader.Expanded = false;
            this.layGroupOEHeader.GroupBordersVisible = false;
            this.layGroupOEHeader.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layOEHeader});
            this.layGroupOEHeader.Location = new System.Drawing.Point(0, 0);
            this.layGroupOEHeader.Name = "layGroupOEHeader";
            this.layGroupOEHeader.Size = new System.Drawing.Size(792, 3);
            this.layGroupOEHeader.Text = "layGroupOEHeader";
            // 
            // layOEHeader
            // 
            this.layOEHeader.Control = this.orderEntryHeader;
            this.layOEHeader.CustomizationFormText = "layGroupOEHeader";
            this.layOEHeader.Location = new System.Drawing.Point(0, 0);
            this.layOEHeader.Name = "layOEHeader";
            this.layOEHeader.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layOEHeader.Size = new System.Drawing.Size(792, 20);
            this.layOEHeader.Text = "layOEHeader";
            this.layOEHeader.TextSize = new System.Drawing.Size(0, 0);
            this.layOEHeader.TextToControlDistance = 0;
            this.layOEHeader.TextVisible = false;
            // 
            // QuickOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(792, 62);
            this.Controls.Add(this.txLayoutControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "QuickOrderEntry";
            this.Text = "Quick Order Entry";
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGroupOEHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOEHeader)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private TxLayoutControl txLayoutControl1;
        private DepthOrderEntry ctrlOrderEntry;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private QuickOrderEntryHeader orderEntryHeader;
        private DevExpress.XtraLayout.LayoutControlItem layOEHeader;
        private DevExpress.XtraLayout.LayoutControlGroup layGroupOEHeader;
    }
}
