namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    using FenbeNor.ObjectFactory;
    using FenbeNor.BaseControls.Controls;
   partial class BulkOrderHeader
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
         this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
         this.lblOrderCount = new FenbeNor.BaseControls.Controls.Label(this.components);
         this.btnExpand = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
         this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
         this.btnPlaceOrder = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
         this.btnSave = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
         this.btnBrows = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
         this.btnDelete = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
         this.btnClose = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
         this.btnModify = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
         this.layModify = new DevExpress.XtraLayout.LayoutControlItem();
         this.layDelete = new DevExpress.XtraLayout.LayoutControlItem();
         this.layBrows = new DevExpress.XtraLayout.LayoutControlItem();
         this.laySave = new DevExpress.XtraLayout.LayoutControlItem();
         this.layPlaceOrder = new DevExpress.XtraLayout.LayoutControlItem();
         this.layClose = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
         this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
         this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
         this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
         ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
         this.txLayoutControl1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layModify)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layDelete)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layBrows)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.laySave)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layPlaceOrder)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layClose)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
         this.SuspendLayout();
         // 
         // txLayoutControl1
         // 
         this.txLayoutControl1.AllowCustomizationMenu = false;
         this.txLayoutControl1.Controls.Add(this.btnExpand);
         this.txLayoutControl1.Controls.Add(this.lblOrderCount);
         this.txLayoutControl1.Controls.Add(this.btnPlaceOrder);
         this.txLayoutControl1.Controls.Add(this.btnSave);
         this.txLayoutControl1.Controls.Add(this.btnBrows);
         this.txLayoutControl1.Controls.Add(this.btnDelete);
         this.txLayoutControl1.Controls.Add(this.btnClose);
         this.txLayoutControl1.Controls.Add(this.btnModify);
         this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
         this.txLayoutControl1.Name = "txLayoutControl1";
         this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(813, 231, 250, 350);
         this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
         this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
         this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
         this.txLayoutControl1.Root = this.layoutControlGroup1;
         this.txLayoutControl1.Size = new System.Drawing.Size(793, 26);
         this.txLayoutControl1.TabIndex = 0;
         this.txLayoutControl1.Text = "txLayoutControl1";
         // 
         // lblOrderCount
         // 
         this.lblOrderCount.Location = new System.Drawing.Point(2, 2);
         this.lblOrderCount.Name = "lblOrderCount";
         this.lblOrderCount.Size = new System.Drawing.Size(36, 13);
         this.lblOrderCount.StyleController = this.txLayoutControl1;
         this.lblOrderCount.TabIndex = 10;
         // 
         // btnExpand
         // 
         this.btnExpand.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.fire__plus;
         this.btnExpand.Location = new System.Drawing.Point(765, 2);
         this.btnExpand.Name = "btnExpand";
         this.btnExpand.Size = new System.Drawing.Size(26, 22);
         this.btnExpand.StyleController = this.txLayoutControl1;
         this.btnExpand.TabIndex = 6;
         this.btnExpand.Tag = "+";
         this.btnExpand.ToolTip = "Show / Hide Order Entry";
         // 
         // layoutControlGroup1
         // 
         this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
         this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
         this.layoutControlGroup1.GroupBordersVisible = false;
         this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layModify,
            this.layDelete,
            this.layBrows,
            this.laySave,
            this.layPlaceOrder,
            this.layClose,
            this.emptySpaceItem1,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem2});
         this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
         this.layoutControlGroup1.Name = "Root";
         this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
         this.layoutControlGroup1.Size = new System.Drawing.Size(793, 26);
         this.layoutControlGroup1.Text = "Root";
         this.layoutControlGroup1.TextVisible = false;
         // 
         // btnPlaceOrder
         // 
         this.btnPlaceOrder.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.order;
         this.btnPlaceOrder.Location = new System.Drawing.Point(695, 2);
         this.btnPlaceOrder.Name = "btnPlaceOrder";
         this.btnPlaceOrder.Size = new System.Drawing.Size(26, 22);
         this.btnPlaceOrder.StyleController = this.txLayoutControl1;
         this.btnPlaceOrder.TabIndex = 4;
         this.btnPlaceOrder.ToolTip = "Place Order";
         // 
         // btnSave
         // 
         this.btnSave.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.save_accept;
         this.btnSave.Location = new System.Drawing.Point(665, 2);
         this.btnSave.Name = "btnSave";
         this.btnSave.Size = new System.Drawing.Size(26, 22);
         this.btnSave.StyleController = this.txLayoutControl1;
         this.btnSave.TabIndex = 3;
         this.btnSave.ToolTip = "Save Orders";
         // 
         // btnBrows
         // 
         this.btnBrows.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.paper_plane__plus;
         this.btnBrows.Location = new System.Drawing.Point(635, 2);
         this.btnBrows.Name = "btnBrows";
         this.btnBrows.Size = new System.Drawing.Size(26, 22);
         this.btnBrows.StyleController = this.txLayoutControl1;
         this.btnBrows.TabIndex = 2;
         this.btnBrows.ToolTip = "Browse File";
         // 
         // btnDelete
         // 
         this.btnDelete.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.delete;
         this.btnDelete.Location = new System.Drawing.Point(605, 2);
         this.btnDelete.Name = "btnDelete";
         this.btnDelete.Size = new System.Drawing.Size(26, 22);
         this.btnDelete.StyleController = this.txLayoutControl1;
         this.btnDelete.TabIndex = 1;
         this.btnDelete.ToolTip = "Delete Order";
         // 
         // btnClose
         // 
         this.btnClose.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.cross_circle_frame;
         this.btnClose.Location = new System.Drawing.Point(725, 2);
         this.btnClose.Name = "btnClose";
         this.btnClose.Size = new System.Drawing.Size(26, 22);
         this.btnClose.StyleController = this.txLayoutControl1;
         this.btnClose.TabIndex = 5;
         this.btnClose.ToolTip = "Close";
         // 
         // btnModify
         // 
         this.btnModify.Image = global::FenbeNor.BaseUI.DALVEVIK.Properties.Resources.modify;
         this.btnModify.Location = new System.Drawing.Point(575, 2);
         this.btnModify.Name = "btnModify";
         this.btnModify.Size = new System.Drawing.Size(26, 22);
         this.btnModify.StyleController = this.txLayoutControl1;
         this.btnModify.TabIndex = 0;
         this.btnModify.ToolTip = "Modify Order";
         // 
         // layModify
         // 
         this.layModify.Control = this.btnModify;
         this.layModify.CustomizationFormText = "layModify";
         this.layModify.Location = new System.Drawing.Point(573, 0);
         this.layModify.Name = "layModify";
         this.layModify.Size = new System.Drawing.Size(30, 26);
         this.layModify.Text = "layModify";
         this.layModify.TextSize = new System.Drawing.Size(0, 0);
         this.layModify.TextToControlDistance = 0;
         this.layModify.TextVisible = false;
         // 
         // layDelete
         // 
         this.layDelete.Control = this.btnDelete;
         this.layDelete.CustomizationFormText = "layDelete";
         this.layDelete.Location = new System.Drawing.Point(603, 0);
         this.layDelete.Name = "layDelete";
         this.layDelete.Size = new System.Drawing.Size(30, 26);
         this.layDelete.Text = "layDelete";
         this.layDelete.TextSize = new System.Drawing.Size(0, 0);
         this.layDelete.TextToControlDistance = 0;
         this.layDelete.TextVisible = false;
         // 
         // layBrows
         // 
         this.layBrows.Control = this.btnBrows;
         this.layBrows.CustomizationFormText = "B";
         this.layBrows.Location = new System.Drawing.Point(633, 0);
         this.layBrows.Name = "layBrows";
         this.layBrows.Size = new System.Drawing.Size(30, 26);
         this.layBrows.Text = "B";
         this.layBrows.TextSize = new System.Drawing.Size(0, 0);
         this.layBrows.TextToControlDistance = 0;
         this.layBrows.TextVisible = false;
         // 
         // laySave
         // 
         this.laySave.Control = this.btnSave;
         this.laySave.CustomizationFormText = "S";
         this.laySave.Location = new System.Drawing.Point(663, 0);
         this.laySave.Name = "laySave";
         this.laySave.Size = new System.Drawing.Size(30, 26);
         this.laySave.Text = "S";
         this.laySave.TextSize = new System.Drawing.Size(0, 0);
         this.laySave.TextToControlDistance = 0;
         this.laySave.TextVisible = false;
         // 
         // layPlaceOrder
         // 
         this.layPlaceOrder.Control = this.btnPlaceOrder;
         this.layPlaceOrder.CustomizationFormText = "P";
         this.layPlaceOrder.Location = new System.Drawing.Point(693, 0);
         this.layPlaceOrder.Name = "layPlaceOrder";
         this.layPlaceOrder.Size = new System.Drawing.Size(30, 26);
         this.layPlaceOrder.Text = "P";
         this.layPlaceOrder.TextSize = new System.Drawing.Size(0, 0);
         this.layPlaceOrder.TextToControlDistance = 0;
         this.layPlaceOrder.TextVisible = false;
         // 
         // layClose
         // 
         this.layClose.Control = this.btnClose;
         this.layClose.CustomizationFormText = "C";
         this.layClose.Location = new System.Drawing.Point(723, 0);
         this.layClose.Name = "layClose";
         this.layClose.Size = new System.Drawing.Size(30, 26);
         this.layClose.Text = "C";
         this.layClose.TextSize = new System.Drawing.Size(0, 0);
         this.layClose.TextToControlDistance = 0;
         this.layClose.TextVisible = false;
         // 
         // emptySpaceItem1
         // 
         this.emptySpaceItem1.AllowHotTrack = false;
         this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
         this.emptySpaceItem1.Location = new System.Drawing.Point(40, 0);
         this.emptySpaceItem1.Name = "emptySpaceItem1";
         this.emptySpaceItem1.Size = new System.Drawing.Size(533, 26);
         this.emptySpaceItem1.Text = "emptySpaceItem1";
         this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
         // 
         // layoutControlItem1
         // 
         this.layoutControlItem1.Control = this.lblOrderCount;
         this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
         this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
         this.layoutControlItem1.Name = "layoutControlItem1";
         this.layoutControlItem1.Size = new System.Drawing.Size(40, 26);
         this.layoutControlItem1.Text = "layoutControlItem1";
         this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
         this.layoutControlItem1.TextToControlDistance = 0;
         this.layoutControlItem1.TextVisible = false;
         // 
         // layoutControlItem2
         // 
         this.layoutControlItem2.Control = this.btnExpand;
         this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
         this.layoutControlItem2.Location = new System.Drawing.Point(763, 0);
         this.layoutControlItem2.Name = "layoutControlItem2";
         this.layoutControlItem2.Size = new System.Drawing.Size(30, 26);
         this.layoutControlItem2.Text = "layoutControlItem2";
         this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
         this.layoutControlItem2.TextToControlDistance = 0;
         this.layoutControlItem2.TextVisible = false;
         // 
         // emptySpaceItem2
         // 
         this.emptySpaceItem2.AllowHotTrack = false;
         this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
         this.emptySpaceItem2.Location = new System.Drawing.Point(753, 0);
         this.emptySpaceItem2.Name = "emptySpaceItem2";
         this.emptySpaceItem2.Size = new System.Drawing.Size(10, 26);
         this.emptySpaceItem2.Text = "emptySpaceItem2";
         this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
         // 
         // BulkOrderHeader
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.txLayoutControl1);
         this.Name = "BulkOrderHeader";
         this.Size = new System.Drawing.Size(793, 26);
         ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
         this.txLayoutControl1.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layModify)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layDelete)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layBrows)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.laySave)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layPlaceOrder)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layClose)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
         this.ResumeLayout(false);

      }

      #endregion

      private TxLayoutControl txLayoutControl1;
      private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
      private CommandButton btnDelete;
      private CommandButton btnModify;
      private DevExpress.XtraLayout.LayoutControlItem layModify;
      private DevExpress.XtraLayout.LayoutControlItem layDelete;
      private CommandButton btnBrows;
      private DevExpress.XtraLayout.LayoutControlItem layBrows;
      private CommandButton btnSave;
      private DevExpress.XtraLayout.LayoutControlItem laySave;
      private CommandButton btnPlaceOrder;
      private DevExpress.XtraLayout.LayoutControlItem layPlaceOrder;
      private CommandButton btnClose;
      private DevExpress.XtraLayout.LayoutControlItem layClose;
      private CommandButton btnExpand;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
      private Label lblOrderCount;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
      private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
      private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
   }
}
