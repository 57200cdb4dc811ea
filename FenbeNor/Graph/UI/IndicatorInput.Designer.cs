namespace FenbeNor.Graph.UI
{
    partial class IndicatorInput
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.MyLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.cmbShortCycle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbMAType = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbLongCycle = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbSource = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbPeriods = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cmbR2Scale = new DevExpress.XtraEditors.ComboBoxEdit();
            this.clrColor = new DevExpress.XtraEditors.ColorEdit();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciSource = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPeriods = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciR2Scale = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciColor = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMAType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciLongCycle = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciShortCycle = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.btnClose = new DevExpress.XtraEditors.SimpleButton();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).BeginInit();
            this.MyLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbShortCycle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMAType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLongCycle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriods.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbR2Scale.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPeriods)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciR2Scale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciColor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMAType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLongCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShortCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            this.SuspendLayout();
            // 
            // MyLayoutControl
            // 
            this.MyLayoutControl.Controls.Add(this.btnClose);
            this.MyLayoutControl.Controls.Add(this.btnApply);
            this.MyLayoutControl.Controls.Add(this.cmbShortCycle);
            this.MyLayoutControl.Controls.Add(this.cmbMAType);
            this.MyLayoutControl.Controls.Add(this.cmbLongCycle);
            this.MyLayoutControl.Controls.Add(this.cmbSource);
            this.MyLayoutControl.Controls.Add(this.cmbPeriods);
            this.MyLayoutControl.Controls.Add(this.cmbR2Scale);
            this.MyLayoutControl.Controls.Add(this.clrColor);
            this.MyLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.MyLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.MyLayoutControl.Name = "MyLayoutControl";
            this.MyLayoutControl.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(500, 43, 250, 350);
            this.MyLayoutControl.Root = this.layoutControlGroup1;
            this.MyLayoutControl.Size = new System.Drawing.Size(275, 230);
            this.MyLayoutControl.TabIndex = 16;
            this.MyLayoutControl.Text = "layoutControl1";
            // 
            // cmbShortCycle
            // 
            this.cmbShortCycle.Location = new System.Drawing.Point(71, 60);
            this.cmbShortCycle.Name = "cmbShortCycle";
            this.cmbShortCycle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbShortCycle.Size = new System.Drawing.Size(192, 20);
            this.cmbShortCycle.StyleController = this.MyLayoutControl;
            this.cmbShortCycle.TabIndex = 17;
            // 
            // cmbMAType
            // 
            this.cmbMAType.Location = new System.Drawing.Point(71, 108);
            this.cmbMAType.Name = "cmbMAType";
            this.cmbMAType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbMAType.Size = new System.Drawing.Size(192, 20);
            this.cmbMAType.StyleController = this.MyLayoutControl;
            this.cmbMAType.TabIndex = 16;
            // 
            // cmbLongCycle
            // 
            this.cmbLongCycle.Location = new System.Drawing.Point(71, 36);
            this.cmbLongCycle.Name = "cmbLongCycle";
            this.cmbLongCycle.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLongCycle.Size = new System.Drawing.Size(192, 20);
            this.cmbLongCycle.StyleController = this.MyLayoutControl;
            this.cmbLongCycle.TabIndex = 16;
            // 
            // cmbSource
            // 
            this.cmbSource.Location = new System.Drawing.Point(71, 12);
            this.cmbSource.Name = "cmbSource";
            this.cmbSource.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSource.Size = new System.Drawing.Size(192, 20);
            this.cmbSource.StyleController = this.MyLayoutControl;
            this.cmbSource.TabIndex = 1;
            // 
            // cmbPeriods
            // 
            this.cmbPeriods.Location = new System.Drawing.Point(71, 84);
            this.cmbPeriods.Name = "cmbPeriods";
            this.cmbPeriods.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPeriods.Size = new System.Drawing.Size(192, 20);
            this.cmbPeriods.StyleController = this.MyLayoutControl;
            this.cmbPeriods.TabIndex = 2;
            // 
            // cmbR2Scale
            // 
            this.cmbR2Scale.Location = new System.Drawing.Point(71, 132);
            this.cmbR2Scale.Name = "cmbR2Scale";
            this.cmbR2Scale.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbR2Scale.Size = new System.Drawing.Size(192, 20);
            this.cmbR2Scale.StyleController = this.MyLayoutControl;
            this.cmbR2Scale.TabIndex = 13;
            // 
            // clrColor
            // 
            this.clrColor.EditValue = System.Drawing.Color.Empty;
            this.clrColor.Location = new System.Drawing.Point(71, 156);
            this.clrColor.Name = "clrColor";
            this.clrColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.clrColor.Size = new System.Drawing.Size(192, 20);
            this.clrColor.StyleController = this.MyLayoutControl;
            this.clrColor.TabIndex = 3;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciSource,
            this.lciPeriods,
            this.lciR2Scale,
            this.lciColor,
            this.lciMAType,
            this.lciLongCycle,
            this.lciShortCycle,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.emptySpaceItem3});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Size = new System.Drawing.Size(275, 230);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciSource
            // 
            this.lciSource.Control = this.cmbSource;
            this.lciSource.CustomizationFormText = "Source";
            this.lciSource.Location = new System.Drawing.Point(0, 0);
            this.lciSource.Name = "lciSource";
            this.lciSource.Size = new System.Drawing.Size(255, 24);
            this.lciSource.Text = "Source";
            this.lciSource.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciPeriods
            // 
            this.lciPeriods.Control = this.cmbPeriods;
            this.lciPeriods.CustomizationFormText = "Periods";
            this.lciPeriods.Location = new System.Drawing.Point(0, 72);
            this.lciPeriods.Name = "lciPeriods";
            this.lciPeriods.Size = new System.Drawing.Size(255, 24);
            this.lciPeriods.Text = "Periods";
            this.lciPeriods.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciR2Scale
            // 
            this.lciR2Scale.Control = this.cmbR2Scale;
            this.lciR2Scale.CustomizationFormText = "R2 Scale";
            this.lciR2Scale.Location = new System.Drawing.Point(0, 120);
            this.lciR2Scale.Name = "lciR2Scale";
            this.lciR2Scale.Size = new System.Drawing.Size(255, 24);
            this.lciR2Scale.Text = "R2 Scale";
            this.lciR2Scale.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciColor
            // 
            this.lciColor.Control = this.clrColor;
            this.lciColor.CustomizationFormText = "Color";
            this.lciColor.Location = new System.Drawing.Point(0, 144);
            this.lciColor.Name = "lciColor";
            this.lciColor.Size = new System.Drawing.Size(255, 24);
            this.lciColor.Text = "Color";
            this.lciColor.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciMAType
            // 
            this.lciMAType.Control = this.cmbMAType;
            this.lciMAType.CustomizationFormText = "MA Type";
            this.lciMAType.Location = new System.Drawing.Point(0, 96);
            this.lciMAType.Name = "lciMAType";
            this.lciMAType.Size = new System.Drawing.Size(255, 24);
            this.lciMAType.Text = "MA Type";
            this.lciMAType.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciLongCycle
            // 
            this.lciLongCycle.Control = this.cmbLongCycle;
            this.lciLongCycle.CustomizationFormText = "Long Cycle";
            this.lciLongCycle.Location = new System.Drawing.Point(0, 24);
            this.lciLongCycle.Name = "lciLongCycle";
            this.lciLongCycle.Size = new System.Drawing.Size(255, 24);
            this.lciLongCycle.Text = "Long Cycle";
            this.lciLongCycle.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciShortCycle
            // 
            this.lciShortCycle.Control = this.cmbShortCycle;
            this.lciShortCycle.CustomizationFormText = "Short Cycle";
            this.lciShortCycle.Location = new System.Drawing.Point(0, 48);
            this.lciShortCycle.Name = "lciShortCycle";
            this.lciShortCycle.Size = new System.Drawing.Size(255, 24);
            this.lciShortCycle.Text = "Short Cycle";
            this.lciShortCycle.TextSize = new System.Drawing.Size(55, 13);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(74, 196);
            this.btnApply.Name = "btnApply";
            this.btnApply.Size = new System.Drawing.Size(86, 22);
            this.btnApply.StyleController = this.MyLayoutControl;
            this.btnApply.TabIndex = 17;
            this.btnApply.Text = "Apply";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.btnApply;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(62, 184);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // btnClose
            // 
            this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnClose.Location = new System.Drawing.Point(177, 196);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(86, 22);
            this.btnClose.StyleController = this.MyLayoutControl;
            this.btnClose.TabIndex = 18;
            this.btnClose.Text = "Close";
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.btnClose;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(165, 184);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(90, 26);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(62, 168);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(193, 16);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 168);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(62, 42);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(152, 184);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(13, 26);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // IndicatorInput
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.MyLayoutControl);
            this.Name = "IndicatorInput";
            this.Size = new System.Drawing.Size(275, 230);
            this.Load += new System.EventHandler(this.IndicatorInput_Load);
            ((System.ComponentModel.ISupportInitialize)(this.MyLayoutControl)).EndInit();
            this.MyLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbShortCycle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbMAType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLongCycle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPeriods.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbR2Scale.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.clrColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPeriods)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciR2Scale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciColor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMAType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciLongCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciShortCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraLayout.LayoutControl MyLayoutControl;
        private DevExpress.XtraEditors.ComboBoxEdit cmbShortCycle;
        private DevExpress.XtraEditors.ComboBoxEdit cmbMAType;
        private DevExpress.XtraEditors.ComboBoxEdit cmbLongCycle;
        private DevExpress.XtraEditors.ComboBoxEdit cmbSource;
        private DevExpress.XtraEditors.ComboBoxEdit cmbPeriods;
        private DevExpress.XtraEditors.ComboBoxEdit cmbR2Scale;
        private DevExpress.XtraEditors.ColorEdit clrColor;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem lciSource;
        private DevExpress.XtraLayout.LayoutControlItem lciPeriods;
        private DevExpress.XtraLayout.LayoutControlItem lciR2Scale;
        private DevExpress.XtraLayout.LayoutControlItem lciColor;
        private DevExpress.XtraLayout.LayoutControlItem lciMAType;
        private DevExpress.XtraLayout.LayoutControlItem lciLongCycle;
        private DevExpress.XtraLayout.LayoutControlItem lciShortCycle;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraEditors.SimpleButton btnClose;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
    }
}
