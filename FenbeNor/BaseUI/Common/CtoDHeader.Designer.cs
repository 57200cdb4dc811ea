namespace FenbeNor.BaseUI.Common
{
    partial class CtoDHeader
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtoDHeader));
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmdRefresh = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.MyEndDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.MyStartDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.MyScriptSearch = new FenbeNor.BaseControls.Controls.TxScriptSearch();
            this.MyInvestorID = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciMyScriptSearch = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMyInvestorID = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMyStartDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMyEndDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCmdRefresh = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MyEndDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyEndDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyStartDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyStartDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyInvestorID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMyScriptSearch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMyInvestorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMyStartDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMyEndDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCmdRefresh)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmdRefresh);
            this.txLayoutControl1.Controls.Add(this.MyEndDate);
            this.txLayoutControl1.Controls.Add(this.MyStartDate);
            this.txLayoutControl1.Controls.Add(this.MyScriptSearch);
            this.txLayoutControl1.Controls.Add(this.MyInvestorID);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(764, 26);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = ((System.Drawing.Image)(resources.GetObject("cmdRefresh.Image")));
            this.cmdRefresh.Location = new System.Drawing.Point(736, 2);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(26, 22);
            this.cmdRefresh.StyleController = this.txLayoutControl1;
            this.cmdRefresh.TabIndex = 4;
            this.cmdRefresh.Click += new System.EventHandler(this.cmdRefresh_Click);
            // 
            // MyEndDate
            // 
            this.MyEndDate.EditValue = null;
            this.MyEndDate.EnableAutoFocus = true;
            this.MyEndDate.Location = new System.Drawing.Point(643, 2);
            this.MyEndDate.Name = "MyEndDate";
            this.MyEndDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.MyEndDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MyEndDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.MyEndDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.MyEndDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.MyEndDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.MyEndDate.Size = new System.Drawing.Size(89, 20);
            this.MyEndDate.StyleController = this.txLayoutControl1;
            this.MyEndDate.TabIndex = 3;
            this.MyEndDate.EditValueChanged += new System.EventHandler(this.MyEndDate_EditValueChanged);
            // 
            // MyStartDate
            // 
            this.MyStartDate.EditValue = null;
            this.MyStartDate.EnableAutoFocus = true;
            this.MyStartDate.Location = new System.Drawing.Point(491, 2);
            this.MyStartDate.Name = "MyStartDate";
            this.MyStartDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.MyStartDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MyStartDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.MyStartDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.MyStartDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.MyStartDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.MyStartDate.Size = new System.Drawing.Size(89, 20);
            this.MyStartDate.StyleController = this.txLayoutControl1;
            this.MyStartDate.TabIndex = 2;
            this.MyStartDate.EditValueChanged += new System.EventHandler(this.MyStartDate_EditValueChanged);
            // 
            // MyScriptSearch
            // 
            this.MyScriptSearch.EnableAutoFocus = true;
            this.MyScriptSearch.Location = new System.Drawing.Point(61, 2);
            this.MyScriptSearch.Name = "MyScriptSearch";
            this.MyScriptSearch.Size = new System.Drawing.Size(215, 20);
            this.MyScriptSearch.StyleController = this.txLayoutControl1;
            this.MyScriptSearch.TabIndex = 0;
            this.MyScriptSearch.EditValueChanged += new System.EventHandler(this.MyScriptSearch_EditValueChanged);
            // 
            // MyInvestorID
            // 
            this.MyInvestorID.AllowNewInvestor = false;
            this.MyInvestorID.EnableAutoFocus = true;
            this.MyInvestorID.Location = new System.Drawing.Point(339, 2);
            this.MyInvestorID.Name = "MyInvestorID";
            this.MyInvestorID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.MyInvestorID.Properties.NullText = "";
            this.MyInvestorID.Size = new System.Drawing.Size(89, 20);
            this.MyInvestorID.StyleController = this.txLayoutControl1;
            this.MyInvestorID.TabIndex = 1;
            this.MyInvestorID.EditValueChanged += new System.EventHandler(this.MyInvestorID_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciMyScriptSearch,
            this.lciMyInvestorID,
            this.lciMyStartDate,
            this.lciMyEndDate,
            this.lciCmdRefresh});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(764, 26);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciMyScriptSearch
            // 
            this.lciMyScriptSearch.Control = this.MyScriptSearch;
            this.lciMyScriptSearch.CustomizationFormText = "Symbol";
            this.lciMyScriptSearch.Location = new System.Drawing.Point(0, 0);
            this.lciMyScriptSearch.Name = "lciMyScriptSearch";
            this.lciMyScriptSearch.Size = new System.Drawing.Size(278, 26);
            this.lciMyScriptSearch.Text = "Symbol";
            this.lciMyScriptSearch.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciMyInvestorID
            // 
            this.lciMyInvestorID.Control = this.MyInvestorID;
            this.lciMyInvestorID.CustomizationFormText = "Investor ID";
            this.lciMyInvestorID.Location = new System.Drawing.Point(278, 0);
            this.lciMyInvestorID.Name = "lciMyInvestorID";
            this.lciMyInvestorID.Size = new System.Drawing.Size(152, 26);
            this.lciMyInvestorID.Text = "Investor ID";
            this.lciMyInvestorID.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciMyStartDate
            // 
            this.lciMyStartDate.Control = this.MyStartDate;
            this.lciMyStartDate.CustomizationFormText = "Start Date";
            this.lciMyStartDate.Location = new System.Drawing.Point(430, 0);
            this.lciMyStartDate.Name = "lciMyStartDate";
            this.lciMyStartDate.Size = new System.Drawing.Size(152, 26);
            this.lciMyStartDate.Text = "Start Date";
            this.lciMyStartDate.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciMyEndDate
            // 
            this.lciMyEndDate.Control = this.MyEndDate;
            this.lciMyEndDate.CustomizationFormText = "End Date";
            this.lciMyEndDate.Location = new System.Drawing.Point(582, 0);
            this.lciMyEndDate.Name = "lciMyEndDate";
            this.lciMyEndDate.Size = new System.Drawing.Size(152, 26);
            this.lciMyEndDate.Text = "End Date";
            this.lciMyEndDate.TextSize = new System.Drawing.Size(55, 13);
            // 
            // lciCmdRefresh
            // 
            this.lciCmdRefresh.Control = this.cmdRefresh;
            this.lciCmdRefresh.CustomizationFormText = "layoutControlItem5";
            this.lciCmdRefresh.Location = new System.Drawing.Point(734, 0);
            this.lciCmdRefresh.MaxSize = new System.Drawing.Size(30, 26);
            this.lciCmdRefresh.MinSize = new System.Drawing.Size(30, 26);
            this.lciCmdRefresh.Name = "lciCmdRefresh";
            this.lciCmdRefresh.Size = new System.Drawing.Size(30, 26);
            this.lciCmdRefresh.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciCmdRefresh.Text = "lciCmdRefresh";
            this.lciCmdRefresh.TextSize = new System.Drawing.Size(0, 0);
            this.lciCmdRefresh.TextToControlDistance = 0;
            this.lciCmdRefresh.TextVisible = false;
            // 
            // CtoDHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "CtoDHeader";
            this.Size = new System.Drawing.Size(764, 26);
            this.Load += new System.EventHandler(this.CtoDHeader_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MyEndDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyEndDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyStartDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyStartDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MyInvestorID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMyScriptSearch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMyInvestorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMyStartDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMyEndDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCmdRefresh)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdRefresh;
        private FenbeNor.BaseControls.Controls.TxDatePicker MyEndDate;
        private FenbeNor.BaseControls.Controls.TxDatePicker MyStartDate;
        private FenbeNor.BaseControls.Controls.TxScriptSearch MyScriptSearch;
        private FenbeNor.BaseControls.Controls.InvestorCombo MyInvestorID;
        private DevExpress.XtraLayout.LayoutControlItem lciMyScriptSearch;
        private DevExpress.XtraLayout.LayoutControlItem lciMyInvestorID;
        private DevExpress.XtraLayout.LayoutControlItem lciMyStartDate;
        private DevExpress.XtraLayout.LayoutControlItem lciMyEndDate;
        private DevExpress.XtraLayout.LayoutControlItem lciCmdRefresh;
    }
}
