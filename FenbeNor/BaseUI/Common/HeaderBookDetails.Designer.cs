namespace FenbeNor.BaseUI.Common
{
    partial class HeaderBookDetails
    {
        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl layMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdModify;
        private FenbeNor.BaseControls.Controls.CommandButton cmdHistory;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCancelAll;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCancel;
        private FenbeNor.BaseControls.Controls.CommandButton cmdReject;
        private FenbeNor.BaseControls.Controls.CommandButton cmdAccept;
        private DevExpress.XtraLayout.LayoutControlItem layAccept;
        private DevExpress.XtraLayout.LayoutControlItem layReject;
        private FenbeNor.BaseControls.Controls.CommandButton cmdAssign;
        private DevExpress.XtraLayout.LayoutControlItem layAssign;
        private FenbeNor.BaseControls.Controls.CommandButton cmdReturnOrder;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCopy;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdCopy = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdReturnOrder = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdAssign = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdReject = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdAccept = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdCancel = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdHistory = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdCancelAll = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmdModify = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layAccept = new DevExpress.XtraLayout.LayoutControlItem();
            this.layReject = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAssign = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layAccept)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layReject)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAssign)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.cmdCopy);
            this.layMain.Controls.Add(this.cmdReturnOrder);
            this.layMain.Controls.Add(this.cmdAssign);
            this.layMain.Controls.Add(this.cmdReject);
            this.layMain.Controls.Add(this.cmdAccept);
            this.layMain.Controls.Add(this.cmdCancel);
            this.layMain.Controls.Add(this.cmdHistory);
            this.layMain.Controls.Add(this.cmdCancelAll);
            this.layMain.Controls.Add(this.cmdModify);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layAccept,
            this.layReject,
            this.layAssign,
            this.layoutControlItem5});
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Name = "layMain";
            this.layMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(679, 205, 250, 350);
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layMain.Root = this.layoutControlGroup1;
            this.layMain.Size = new System.Drawing.Size(169, 27);
            this.layMain.TabIndex = 0;
            this.layMain.Text = "txLayoutControl1";
            // 
            // cmdCopy
            // 
            this.cmdCopy.Image = global::FenbeNor.BaseUI.Properties.Resources.order1;
            this.cmdCopy.Location = new System.Drawing.Point(114, 2);
            this.cmdCopy.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdCopy.Name = "cmdCopy";
            this.cmdCopy.Size = new System.Drawing.Size(25, 22);
            this.cmdCopy.StyleController = this.layMain;
            this.cmdCopy.TabIndex = 7;
            this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
            // 
            // cmdReturnOrder
            // 
            this.cmdReturnOrder.Image = global::FenbeNor.BaseUI.Properties.Resources.recycle_preferences;
            this.cmdReturnOrder.Location = new System.Drawing.Point(122, 2);
            this.cmdReturnOrder.Name = "cmdReturnOrder";
            this.cmdReturnOrder.Size = new System.Drawing.Size(26, 22);
            this.cmdReturnOrder.StyleController = this.layMain;
            this.cmdReturnOrder.TabIndex = 4;
            this.cmdReturnOrder.Click += new System.EventHandler(this.cmdReturnOrder_Click);
            // 
            // cmdAssign
            // 
            this.cmdAssign.Image = global::FenbeNor.BaseUI.Properties.Resources.Contact_16x16;
            this.cmdAssign.Location = new System.Drawing.Point(103, 2);
            this.cmdAssign.Name = "cmdAssign";
            this.cmdAssign.Size = new System.Drawing.Size(26, 22);
            this.cmdAssign.StyleController = this.layMain;
            this.cmdAssign.TabIndex = 6;
            this.cmdAssign.Click += new System.EventHandler(this.cmdAssign_Click);
            // 
            // cmdReject
            // 
            this.cmdReject.Image = global::FenbeNor.BaseUI.Properties.Resources.delete;
            this.cmdReject.Location = new System.Drawing.Point(103, 2);
            this.cmdReject.Name = "cmdReject";
            this.cmdReject.Size = new System.Drawing.Size(26, 22);
            this.cmdReject.StyleController = this.layMain;
            this.cmdReject.TabIndex = 5;
            this.cmdReject.Click += new System.EventHandler(this.cmdReject_Click);
            // 
            // cmdAccept
            // 
            this.cmdAccept.Image = global::FenbeNor.BaseUI.Properties.Resources.check;
            this.cmdAccept.Location = new System.Drawing.Point(2, 2);
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Size = new System.Drawing.Size(97, 22);
            this.cmdAccept.StyleController = this.layMain;
            this.cmdAccept.TabIndex = 4;
            this.cmdAccept.Click += new System.EventHandler(this.cmdAccept_Click);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Image = global::FenbeNor.BaseUI.Properties.Resources.cancel;
            this.cmdCancel.Location = new System.Drawing.Point(58, 2);
            this.cmdCancel.Margin = new System.Windows.Forms.Padding(0);
            this.cmdCancel.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(24, 22);
            this.cmdCancel.StyleController = this.layMain;
            this.cmdCancel.TabIndex = 2;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // cmdHistory
            // 
            this.cmdHistory.Image = global::FenbeNor.BaseUI.Properties.Resources.History;
            this.cmdHistory.Location = new System.Drawing.Point(2, 2);
            this.cmdHistory.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdHistory.Name = "cmdHistory";
            this.cmdHistory.Size = new System.Drawing.Size(24, 22);
            this.cmdHistory.StyleController = this.layMain;
            this.cmdHistory.TabIndex = 0;
            this.cmdHistory.Click += new System.EventHandler(this.cmdHistory_Click);
            // 
            // cmdCancelAll
            // 
            this.cmdCancelAll.Image = global::FenbeNor.BaseUI.Properties.Resources.Cancelall;
            this.cmdCancelAll.Location = new System.Drawing.Point(86, 2);
            this.cmdCancelAll.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdCancelAll.Name = "cmdCancelAll";
            this.cmdCancelAll.Size = new System.Drawing.Size(24, 22);
            this.cmdCancelAll.StyleController = this.layMain;
            this.cmdCancelAll.TabIndex = 3;
            this.cmdCancelAll.Click += new System.EventHandler(this.cmdCancelAll_Click);
            // 
            // cmdModify
            // 
            this.cmdModify.Image = global::FenbeNor.BaseUI.Properties.Resources.modify;
            this.cmdModify.Location = new System.Drawing.Point(30, 2);
            this.cmdModify.MaximumSize = new System.Drawing.Size(26, 22);
            this.cmdModify.Name = "cmdModify";
            this.cmdModify.Size = new System.Drawing.Size(24, 22);
            this.cmdModify.StyleController = this.layMain;
            this.cmdModify.TabIndex = 1;
            this.cmdModify.Click += new System.EventHandler(this.cmdModify_Click);
            // 
            // layAccept
            // 
            this.layAccept.Control = this.cmdAccept;
            this.layAccept.CustomizationFormText = "layoutControlItem5";
            this.layAccept.Location = new System.Drawing.Point(120, 0);
            this.layAccept.Name = "layAccept";
            this.layAccept.Size = new System.Drawing.Size(30, 29);
            this.layAccept.Text = "layAccept";
            this.layAccept.TextSize = new System.Drawing.Size(0, 0);
            this.layAccept.TextToControlDistance = 0;
            this.layAccept.TextVisible = false;
            // 
            // layReject
            // 
            this.layReject.Control = this.cmdReject;
            this.layReject.CustomizationFormText = "layoutControlItem6";
            this.layReject.Location = new System.Drawing.Point(120, 0);
            this.layReject.Name = "layReject";
            this.layReject.Size = new System.Drawing.Size(60, 29);
            this.layReject.Text = "layReject";
            this.layReject.TextSize = new System.Drawing.Size(0, 0);
            this.layReject.TextToControlDistance = 0;
            this.layReject.TextVisible = false;
            // 
            // layAssign
            // 
            this.layAssign.Control = this.cmdAssign;
            this.layAssign.CustomizationFormText = "layAssign";
            this.layAssign.Location = new System.Drawing.Point(120, 0);
            this.layAssign.Name = "layAssign";
            this.layAssign.Size = new System.Drawing.Size(90, 29);
            this.layAssign.Text = "layAssign";
            this.layAssign.TextSize = new System.Drawing.Size(0, 0);
            this.layAssign.TextToControlDistance = 0;
            this.layAssign.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.cmdReturnOrder;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(120, 0);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(30, 29);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layoutControlItem6});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(169, 27);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmdModify;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(28, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(28, 27);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(28, 27);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(28, 27);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdHistory;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(28, 27);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(28, 27);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(28, 27);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "Order History";
            this.layoutControlItem1.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmdCancel;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(56, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(28, 27);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(28, 27);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(28, 27);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "Cancel";
            this.layoutControlItem3.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmdCancelAll;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(84, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(28, 27);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(28, 27);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(28, 27);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmdCopy;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(112, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(29, 27);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(29, 27);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(57, 27);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // HeaderBookDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Name = "HeaderBookDetails";
            this.Size = new System.Drawing.Size(169, 27);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layAccept)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layReject)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAssign)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
