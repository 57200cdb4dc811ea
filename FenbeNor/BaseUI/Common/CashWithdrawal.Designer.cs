namespace FenbeNor.BaseUI.Common
{
    partial class CashWithdrawal
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            FenbeNor.CacheManager.CacheManager.DisposeAllChilds(this);
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashWithdrawal));
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdSubmit = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtAmount = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.StatementHeader = new StatementHeader();
            this.cmbGroupName = new FenbeNor.BaseControls.Controls.TxMarginGroupCombo();
            this.rbtnGroupTransfer = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.txtRemarks = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.rbtnWithdrawal = new FenbeNor.BaseControls.Controls.RadioButton(this.components);
            this.prpCashTransfer = new FenbeNor.BaseControls.Controls.TxPropertyGridControl();
            this.layContRemarks = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.MySharedImageCollection = new DevExpress.Utils.SharedImageCollection(this.components);
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciWithdrawal = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciGroup = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciGroupTransfer = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroupName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnGroupTransfer.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnWithdrawal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.prpCashTransfer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MySharedImageCollection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWithdrawal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroupTransfer)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmdSubmit);
            this.txLayoutControl1.Controls.Add(this.txtAmount);
            this.txLayoutControl1.Controls.Add(this.StatementHeader);
            this.txLayoutControl1.Controls.Add(this.cmbGroupName);
            this.txLayoutControl1.Controls.Add(this.rbtnGroupTransfer);
            this.txLayoutControl1.Controls.Add(this.txtRemarks);
            this.txLayoutControl1.Controls.Add(this.rbtnWithdrawal);
            this.txLayoutControl1.Controls.Add(this.prpCashTransfer);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layContRemarks});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(604, 193, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(420, 334);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmdSubmit
            // 
            this.cmdSubmit.Location = new System.Drawing.Point(252, 310);
            this.cmdSubmit.Name = "cmdSubmit";
            this.cmdSubmit.Size = new System.Drawing.Size(166, 22);
            this.cmdSubmit.StyleController = this.txLayoutControl1;
            this.cmdSubmit.TabIndex = 8;
            this.cmdSubmit.Text = "Submit";
            // 
            // txtAmount
            // 
            this.txtAmount.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtAmount.EnableAutoFocus = true;
            this.txtAmount.Location = new System.Drawing.Point(127, 312);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtAmount.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtAmount.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtAmount.Size = new System.Drawing.Size(121, 20);
            this.txtAmount.StyleController = this.txLayoutControl1;
            this.txtAmount.TabIndex = 5;
            // 
            // StatementHeader
            // 
            this.StatementHeader.ClientID = "";
            this.StatementHeader.GroupID = "";
            this.StatementHeader.Location = new System.Drawing.Point(2, 2);
            this.StatementHeader.MarginGroupNo = 0;
            this.StatementHeader.Name = "StatementHeader";
            this.StatementHeader.RequestBookType = default(FenbeNor.ObjectFactory.BookType);
            this.StatementHeader.RequestObject = null;
            this.StatementHeader.RequestObjectType = default(FenbeNor.ObjectFactory.BookType);
            this.StatementHeader.Size = new System.Drawing.Size(416, 67);
            this.StatementHeader.StatementMode = "Show Margin";
            this.StatementHeader.TabIndex = 0;
            // 
            // cmbGroupName
            // 
            this.cmbGroupName.EnableAutoFocus = true;
            this.cmbGroupName.Location = new System.Drawing.Point(2, 312);
            this.cmbGroupName.Name = "cmbGroupName";
            this.cmbGroupName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbGroupName.Properties.NullText = "";
            this.cmbGroupName.Size = new System.Drawing.Size(121, 20);
            this.cmbGroupName.StyleController = this.txLayoutControl1;
            this.cmbGroupName.TabIndex = 4;
            // 
            // rbtnGroupTransfer
            // 
            this.rbtnGroupTransfer.Location = new System.Drawing.Point(127, 273);
            this.rbtnGroupTransfer.Name = "rbtnGroupTransfer";
            this.rbtnGroupTransfer.Properties.Caption = "Group Transfer";
            this.rbtnGroupTransfer.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbtnGroupTransfer.Properties.RadioGroupIndex = 1;
            this.rbtnGroupTransfer.Size = new System.Drawing.Size(121, 19);
            this.rbtnGroupTransfer.StyleController = this.txLayoutControl1;
            this.rbtnGroupTransfer.TabIndex = 3;
            this.rbtnGroupTransfer.TabStop = false;
            this.rbtnGroupTransfer.CheckedChanged += new System.EventHandler(this.rbtnGroupTransfer_CheckedChanged);
            // 
            // txtRemarks
            // 
            this.txtRemarks.EnableAutoFocus = true;
            this.txtRemarks.Location = new System.Drawing.Point(46, 2);
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Properties.MaxLength = 200;
            this.txtRemarks.Size = new System.Drawing.Size(372, 20);
            this.txtRemarks.StyleController = this.txLayoutControl1;
            this.txtRemarks.TabIndex = 7;
            // 
            // rbtnWithdrawal
            // 
            this.rbtnWithdrawal.Location = new System.Drawing.Point(2, 273);
            this.rbtnWithdrawal.Name = "rbtnWithdrawal";
            this.rbtnWithdrawal.Properties.Caption = "Withdrawal";
            this.rbtnWithdrawal.Properties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Radio;
            this.rbtnWithdrawal.Properties.RadioGroupIndex = 1;
            this.rbtnWithdrawal.Size = new System.Drawing.Size(121, 19);
            this.rbtnWithdrawal.StyleController = this.txLayoutControl1;
            this.rbtnWithdrawal.TabIndex = 2;
            this.rbtnWithdrawal.TabStop = false;
            this.rbtnWithdrawal.CheckedChanged += new System.EventHandler(this.rbtnWithdrawal_CheckedChanged);
            // 
            // prpCashTransfer
            // 
            this.prpCashTransfer.Location = new System.Drawing.Point(2, 73);
            this.prpCashTransfer.Name = "prpCashTransfer";
            this.prpCashTransfer.Size = new System.Drawing.Size(416, 196);
            this.prpCashTransfer.TabIndex = 1;
            this.prpCashTransfer.TabStop = false;
            this.prpCashTransfer.MouseClick += new System.Windows.Forms.MouseEventHandler(this.prpCashTransfer_MouseClick);
            // 
            // layContRemarks
            // 
            this.layContRemarks.Control = this.txtRemarks;
            this.layContRemarks.CustomizationFormText = "Remarks";
            this.layContRemarks.Location = new System.Drawing.Point(0, 310);
            this.layContRemarks.Name = "layContRemarks";
            this.layContRemarks.Size = new System.Drawing.Size(420, 24);
            this.layContRemarks.Text = "Remarks";
            this.layContRemarks.TextSize = new System.Drawing.Size(44, 13);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.lciWithdrawal,
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlItem5,
            this.emptySpaceItem1,
            this.lciGroup,
            this.lciGroupTransfer});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(420, 334);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // MySharedImageCollection
            // 
            this.MySharedImageCollection.ImageSource.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("MySharedImageCollection.ImageSource.ImageStream")));
            this.MySharedImageCollection.ImageSource.Images.SetKeyName(0, "application_link.png");
            this.MySharedImageCollection.ImageSource.Images.SetKeyName(1, "world_link.png");
            this.MySharedImageCollection.ParentControl = this;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.prpCashTransfer;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 71);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(420, 200);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // lciWithdrawal
            // 
            this.lciWithdrawal.Control = this.rbtnWithdrawal;
            this.lciWithdrawal.CustomizationFormText = "layoutControlItem3";
            this.lciWithdrawal.Location = new System.Drawing.Point(0, 271);
            this.lciWithdrawal.MaxSize = new System.Drawing.Size(125, 23);
            this.lciWithdrawal.MinSize = new System.Drawing.Size(125, 23);
            this.lciWithdrawal.Name = "lciWithdrawal";
            this.lciWithdrawal.Size = new System.Drawing.Size(125, 23);
            this.lciWithdrawal.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciWithdrawal.Text = "lciWithdrawal";
            this.lciWithdrawal.TextSize = new System.Drawing.Size(0, 0);
            this.lciWithdrawal.TextToControlDistance = 0;
            this.lciWithdrawal.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.StatementHeader;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 71);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 71);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(420, 71);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmdSubmit;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(250, 308);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(170, 26);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.txtAmount;
            this.layoutControlItem5.CustomizationFormText = "Amount";
            this.layoutControlItem5.Location = new System.Drawing.Point(125, 294);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(54, 40);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(125, 40);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "Amount";
            this.layoutControlItem5.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(44, 13);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(250, 271);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(170, 37);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciGroup
            // 
            this.lciGroup.Control = this.cmbGroupName;
            this.lciGroup.CustomizationFormText = "To Group";
            this.lciGroup.Location = new System.Drawing.Point(0, 294);
            this.lciGroup.MinSize = new System.Drawing.Size(54, 40);
            this.lciGroup.Name = "lciGroup";
            this.lciGroup.Size = new System.Drawing.Size(125, 40);
            this.lciGroup.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciGroup.Text = "To Group";
            this.lciGroup.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciGroup.TextSize = new System.Drawing.Size(44, 13);
            // 
            // lciGroupTransfer
            // 
            this.lciGroupTransfer.Control = this.rbtnGroupTransfer;
            this.lciGroupTransfer.CustomizationFormText = "layoutControlItem4";
            this.lciGroupTransfer.Location = new System.Drawing.Point(125, 271);
            this.lciGroupTransfer.MaxSize = new System.Drawing.Size(125, 23);
            this.lciGroupTransfer.MinSize = new System.Drawing.Size(125, 23);
            this.lciGroupTransfer.Name = "lciGroupTransfer";
            this.lciGroupTransfer.Size = new System.Drawing.Size(125, 23);
            this.lciGroupTransfer.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciGroupTransfer.Text = "lciGroupTransfer";
            this.lciGroupTransfer.TextSize = new System.Drawing.Size(0, 0);
            this.lciGroupTransfer.TextToControlDistance = 0;
            this.lciGroupTransfer.TextVisible = false;
            // 
            // CashWithdrawal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "CashWithdrawal";
            this.Size = new System.Drawing.Size(420, 334);
            this.Load += new System.EventHandler(this.CashWithdrawal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtAmount.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbGroupName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnGroupTransfer.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rbtnWithdrawal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.prpCashTransfer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layContRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MySharedImageCollection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciWithdrawal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciGroupTransfer)).EndInit();
            this.ResumeLayout(false);

        }

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.TxPropertyGridControl prpCashTransfer;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnGroupTransfer;
        private FenbeNor.BaseControls.Controls.RadioButton rbtnWithdrawal;
        private FenbeNor.BaseControls.Controls.TxMarginGroupCombo cmbGroupName;
        private StatementHeader StatementHeader;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtAmount;
        private DevExpress.Utils.SharedImageCollection MySharedImageCollection;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtRemarks;
        private DevExpress.XtraLayout.LayoutControlItem layContRemarks;
        private FenbeNor.BaseControls.Controls.CommandButton cmdSubmit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem lciWithdrawal;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem lciGroup;
        private DevExpress.XtraLayout.LayoutControlItem lciGroupTransfer;
    }
}
