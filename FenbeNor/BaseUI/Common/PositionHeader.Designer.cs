using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Repository;
using FenbeNor.ObjectFactory;

namespace FenbeNor.BaseUI.Common
{
    public class PositionHeader : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;
        private BaseControls.Controls.TxLayoutControl layMain;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private BaseControls.Controls.InvestorCombo cmbInvestor;
        private BaseControls.Controls.CommandButton cmdCancelAll;
        private BaseControls.Controls.CommandButton cmdRefresh;
        private BaseControls.Controls.CommandButton cmdBulkConvert;
        private BaseControls.Controls.CommandButton cmdSQAll;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private BaseControls.Controls.CheckBox chkCheckAll;
        private BaseControls.Controls.CommandButton commandButton2;
        private BaseControls.Controls.CommandButton commandButton3;
        private BaseControls.Controls.CommandButton cmdFiltering;
        private BaseControls.Controls.CheckBox checkBox1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private BaseControls.Controls.BoardCombo cmbBoard;
        private BaseControls.Controls.TxQueryBookProduct cmbProduct;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem laySQAll;
        private DevExpress.XtraLayout.LayoutControlItem InvestorLyt;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            try
            {
                this.layMain.Dispose();
                this.layoutControlGroup1.Dispose();
                this.cmbInvestor.Dispose();
                this.cmdCancelAll.Dispose();
                this.cmdRefresh.Dispose();
                this.cmdBulkConvert.Dispose();
                this.cmdSQAll.Dispose();
                this.layoutControlItem2.Dispose();
                this.chkCheckAll.Dispose();
                this.commandButton2.Dispose();
                this.commandButton3.Dispose();
                this.cmdFiltering.Dispose();
                this.checkBox1.Dispose();
                this.layoutControlItem5.Dispose();
                this.layoutControlItem8.Dispose();
                this.lblInvestorName.Dispose();
                this.layoutControlItem4.Dispose();
                this.layoutControlItem9.Dispose();
                this.cmbBoard.Dispose();
                this.layoutControlItem11.Dispose();
                this.InvestorLyt.Dispose();
                this.layoutControlItem1.Dispose();
                this.layoutControlItem6.Dispose();
                this.layoutControlItem7.Dispose();
                this.laySQAll.Dispose();
                this.layoutControlItem3.Dispose();
                this.layoutControlItem10.Dispose();
                this.emptySpaceItem1.Dispose();
                this.emptySpaceItem2.Dispose();
            }
            finally
            {
                CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
                CacheManager.CacheManager.BindInvestorCache -= CacheManager_BindInvestorCache;
                if (disposing && (components != null))
                {
                    components.Dispose();
                }
                base.Dispose(disposing);
            }

        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.layMain = new BaseControls.Controls.TxLayoutControl();
            this.cmbProduct = new BaseControls.Controls.TxQueryBookProduct(this.components);
            this.cmbBoard = new BaseControls.Controls.BoardCombo(this.components);
            this.checkBox1 = new BaseControls.Controls.CheckBox(this.components);
            this.commandButton2 = new BaseControls.Controls.CommandButton(this.components);
            this.chkCheckAll = new BaseControls.Controls.CheckBox(this.components);
            this.cmdSQAll = new BaseControls.Controls.CommandButton(this.components);
            this.lblInvestorName = new BaseControls.Controls.Label(this.components);
            this.cmdBulkConvert = new BaseControls.Controls.CommandButton(this.components);
            this.commandButton3 = new BaseControls.Controls.CommandButton(this.components);
            this.cmdCancelAll = new BaseControls.Controls.CommandButton(this.components);
            this.cmdFiltering = new BaseControls.Controls.CommandButton(this.components);
            this.cmdRefresh = new BaseControls.Controls.CommandButton(this.components);
            this.cmbInvestor = new BaseControls.Controls.InvestorCombo(this.components);
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySQAll = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.InvestorLyt = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem10 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem11 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).BeginInit();
            this.layMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySQAll)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvestorLyt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // layMain
            // 
            this.layMain.AllowCustomizationMenu = false;
            this.layMain.Controls.Add(this.cmbProduct);
            this.layMain.Controls.Add(this.cmbBoard);
            this.layMain.Controls.Add(this.checkBox1);
            this.layMain.Controls.Add(this.commandButton2);
            this.layMain.Controls.Add(this.chkCheckAll);
            this.layMain.Controls.Add(this.cmdSQAll);
            this.layMain.Controls.Add(this.lblInvestorName);
            this.layMain.Controls.Add(this.cmdBulkConvert);
            this.layMain.Controls.Add(this.commandButton3);
            this.layMain.Controls.Add(this.cmdCancelAll);
            this.layMain.Controls.Add(this.cmdFiltering);
            this.layMain.Controls.Add(this.cmdRefresh);
            this.layMain.Controls.Add(this.cmbInvestor);
            this.layMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layMain.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem5,
            this.layoutControlItem8,
            this.layoutControlItem4,
            this.layoutControlItem9,
            this.layoutControlItem7,
            this.layoutControlItem3,
            this.laySQAll});
            this.layMain.Location = new System.Drawing.Point(0, 0);
            this.layMain.Margin = new System.Windows.Forms.Padding(4);
            this.layMain.Name = "layMain";
            this.layMain.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(676, 295, 701, 712);
            this.layMain.OptionsFocus.EnableAutoTabOrder = false;
            this.layMain.OptionsView.HighlightFocusedItem = true;
            this.layMain.OptionsView.UseDefaultDragAndDropRendering = false;
            this.layMain.Root = this.layoutControlGroup1;
            this.layMain.Size = new System.Drawing.Size(904, 64);
            this.layMain.TabIndex = 0;
            this.layMain.Text = "txLayoutControl1";
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(365, 2);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(137, 26);
            this.cmbProduct.StyleController = this.layMain;
            this.cmbProduct.TabIndex = 10;
            this.cmbProduct.EditValueChanged += new System.EventHandler(cmbProduct_EditValueChanged);
            // 
            // cmbBoard
            // 
            this.cmbBoard.EnableAutoFocus = true;
            this.cmbBoard.Location = new System.Drawing.Point(566, 2);
            this.cmbBoard.Margin = new System.Windows.Forms.Padding(4);
            this.cmbBoard.Name = "cmbBoard";
            this.cmbBoard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoard.Properties.NullText = "";
            this.cmbBoard.Size = new System.Drawing.Size(133, 26);
            this.cmbBoard.StyleController = this.layMain;
            this.cmbBoard.TabIndex = 9;
            // 
            // checkBox1
            // 
            this.checkBox1.EditValue = true;
            this.checkBox1.EnableAutoFocus = true;
            this.checkBox1.Location = new System.Drawing.Point(801, 32);
            this.checkBox1.Margin = new System.Windows.Forms.Padding(4);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Properties.Caption = "Segment Wise";
            this.checkBox1.Size = new System.Drawing.Size(91, 24);
            this.checkBox1.StyleController = this.layMain;
            this.checkBox1.TabIndex = 6;
            // 
            // commandButton2
            // 
            this.commandButton2.Location = new System.Drawing.Point(866, 32);
            this.commandButton2.Margin = new System.Windows.Forms.Padding(4);
            this.commandButton2.Name = "commandButton2";
            this.commandButton2.Size = new System.Drawing.Size(26, 22);
            this.commandButton2.StyleController = this.layMain;
            this.commandButton2.TabIndex = 7;
            this.commandButton2.Text = " ";
            // 
            // chkCheckAll
            // 
            this.chkCheckAll.EnableAutoFocus = true;
            this.chkCheckAll.Location = new System.Drawing.Point(831, 2);
            this.chkCheckAll.Margin = new System.Windows.Forms.Padding(4);
            this.chkCheckAll.Name = "chkCheckAll";
            this.chkCheckAll.Properties.Caption = "&Check All";
            this.chkCheckAll.Size = new System.Drawing.Size(71, 24);
            this.chkCheckAll.StyleController = this.layMain;
            this.chkCheckAll.TabIndex = 4;
            this.chkCheckAll.CheckedChanged += new System.EventHandler(chkCheckAll_CheckedChanged);
            // 
            // cmdSQAll
            // 
            this.cmdSQAll.Image = global::FenbeNor.BaseUI.Properties.Resources.SquareOff;
            this.cmdSQAll.Location = new System.Drawing.Point(652, 2);
            this.cmdSQAll.Margin = new System.Windows.Forms.Padding(4);
            this.cmdSQAll.Name = "cmdSQAll";
            this.cmdSQAll.Size = new System.Drawing.Size(175, 26);
            this.cmdSQAll.StyleController = this.layMain;
            this.cmdSQAll.TabIndex = 4;
            this.cmdSQAll.Text = "Square Off All";
            this.cmdSQAll.Click += new System.EventHandler(cmdSQAll_Click);
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Location = new System.Drawing.Point(86, 32);
            this.lblInvestorName.Margin = new System.Windows.Forms.Padding(4);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(806, 19);
            this.lblInvestorName.StyleController = this.layMain;
            this.lblInvestorName.TabIndex = 1;
            // 
            // cmdBulkConvert
            // 
            this.cmdBulkConvert.Image = global::FenbeNor.BaseUI.Properties.Resources.delete2;
            this.cmdBulkConvert.Location = new System.Drawing.Point(515, 2);
            this.cmdBulkConvert.Margin = new System.Windows.Forms.Padding(4);
            this.cmdBulkConvert.Name = "cmdBulkConvert";
            this.cmdBulkConvert.Size = new System.Drawing.Size(133, 26);
            this.cmdBulkConvert.StyleController = this.layMain;
            this.cmdBulkConvert.TabIndex = 3;
            this.cmdBulkConvert.Text = "Bulk Convert";
            this.cmdBulkConvert.Click += new System.EventHandler(cmdBulkConvert_Click);
            // 
            // commandButton3
            // 
            this.commandButton3.Location = new System.Drawing.Point(866, 32);
            this.commandButton3.Margin = new System.Windows.Forms.Padding(4);
            this.commandButton3.Name = "commandButton3";
            this.commandButton3.Size = new System.Drawing.Size(26, 22);
            this.commandButton3.StyleController = this.layMain;
            this.commandButton3.TabIndex = 8;
            this.commandButton3.Text = " ";
            // 
            // cmdCancelAll
            // 
            this.cmdCancelAll.Image = global::FenbeNor.BaseUI.Properties.Resources.Cancelall;
            this.cmdCancelAll.Location = new System.Drawing.Point(736, 2);
            this.cmdCancelAll.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCancelAll.Name = "cmdCancelAll";
            this.cmdCancelAll.Size = new System.Drawing.Size(21, 20);
            this.cmdCancelAll.StyleController = this.layMain;
            this.cmdCancelAll.TabIndex = 3;
            this.cmdCancelAll.Text = "Cancel All";
            this.cmdCancelAll.Click += new System.EventHandler(cmdCancelAll_Click);
            // 
            // cmdFiltering
            // 
            this.cmdFiltering.Location = new System.Drawing.Point(816, 32);
            this.cmdFiltering.Margin = new System.Windows.Forms.Padding(4);
            this.cmdFiltering.Name = "cmdFiltering";
            this.cmdFiltering.Size = new System.Drawing.Size(76, 22);
            this.cmdFiltering.StyleController = this.layMain;
            this.cmdFiltering.TabIndex = 5;
            this.cmdFiltering.Text = "InvestorWise";
            this.cmdFiltering.Click += new System.EventHandler(cmdFiltering_Click);
            // 
            // cmdRefresh
            // 
            this.cmdRefresh.Image = global::FenbeNor.BaseUI.Properties.Resources.arrow_circle_double_135;
            this.cmdRefresh.Location = new System.Drawing.Point(703, 2);
            this.cmdRefresh.Margin = new System.Windows.Forms.Padding(4);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Size = new System.Drawing.Size(29, 26);
            this.cmdRefresh.StyleController = this.layMain;
            this.cmdRefresh.TabIndex = 2;
            this.cmdRefresh.Click += new System.EventHandler(cmdRefresh_Click);
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(132, 2);
            this.cmbInvestor.Margin = new System.Windows.Forms.Padding(4);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Size = new System.Drawing.Size(164, 26);
            this.cmbInvestor.StyleController = this.layMain;
            this.cmbInvestor.TabIndex = 0;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.commandButton2;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(359, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(30, 27);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.commandButton3;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(359, 0);
            this.layoutControlItem8.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem8.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(30, 27);
            this.layoutControlItem8.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmdFiltering;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(307, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(80, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(80, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(80, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.checkBox1;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(307, 0);
            this.layoutControlItem9.MaxSize = new System.Drawing.Size(95, 23);
            this.layoutControlItem9.MinSize = new System.Drawing.Size(95, 23);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(95, 24);
            this.layoutControlItem9.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.cmdBulkConvert;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(434, 0);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(25, 24);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.chkCheckAll;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(518, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(85, 24);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // laySQAll
            // 
            this.laySQAll.Control = this.cmdSQAll;
            this.laySQAll.CustomizationFormText = "laySQAll";
            this.laySQAll.Location = new System.Drawing.Point(468, 0);
            this.laySQAll.MaxSize = new System.Drawing.Size(25, 24);
            this.laySQAll.MinSize = new System.Drawing.Size(25, 24);
            this.laySQAll.Name = "laySQAll";
            this.laySQAll.Size = new System.Drawing.Size(25, 24);
            this.laySQAll.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySQAll.Text = "laySQAll";
            this.laySQAll.TextSize = new System.Drawing.Size(0, 0);
            this.laySQAll.TextToControlDistance = 0;
            this.laySQAll.TextVisible = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.InvestorLyt,
            this.layoutControlItem1,
            this.layoutControlItem6,
            this.layoutControlItem10,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem11,
            this.emptySpaceItem3,
            this.layProduct});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(904, 64);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmdBulkConvert;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem2.Location = new System.Drawing.Point(472, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(26, 26);
            this.layoutControlItem2.Name = "layoutControlItem7";
            this.layoutControlItem2.Size = new System.Drawing.Size(26, 85);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem7";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // InvestorLyt
            // 
            this.InvestorLyt.Control = this.cmbInvestor;
            this.InvestorLyt.CustomizationFormText = "Select Investor";
            this.InvestorLyt.Location = new System.Drawing.Point(0, 0);
            this.InvestorLyt.Name = "InvestorLyt";
            this.InvestorLyt.Size = new System.Drawing.Size(298, 30);
            this.InvestorLyt.Text = "Investor ID/Name";
            this.InvestorLyt.TextSize = new System.Drawing.Size(127, 19);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.cmdRefresh;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(701, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(33, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(33, 24);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(33, 30);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmdCancelAll;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(734, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(25, 24);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(25, 30);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem10
            // 
            this.layoutControlItem10.Control = this.lblInvestorName;
            this.layoutControlItem10.CustomizationFormText = "layoutControlItem10";
            this.layoutControlItem10.Location = new System.Drawing.Point(84, 30);
            this.layoutControlItem10.Name = "layoutControlItem10";
            this.layoutControlItem10.Size = new System.Drawing.Size(810, 34);
            this.layoutControlItem10.Text = "layoutControlItem10";
            this.layoutControlItem10.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem10.TextToControlDistance = 0;
            this.layoutControlItem10.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 30);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(84, 0);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(84, 10);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(84, 34);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(894, 30);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 34);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem11
            // 
            this.layoutControlItem11.Control = this.cmbBoard;
            this.layoutControlItem11.CustomizationFormText = "Board";
            this.layoutControlItem11.Location = new System.Drawing.Point(504, 0);
            this.layoutControlItem11.Name = "layoutControlItem11";
            this.layoutControlItem11.Size = new System.Drawing.Size(197, 30);
            this.layoutControlItem11.Text = "Board";
            this.layoutControlItem11.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layoutControlItem11.TextSize = new System.Drawing.Size(60, 0);
            this.layoutControlItem11.TextToControlDistance = 0;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(759, 0);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(145, 30);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "layProduct";
            this.layProduct.Location = new System.Drawing.Point(298, 0);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(206, 30);
            this.layProduct.Text = "Product";
            this.layProduct.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.layProduct.TextSize = new System.Drawing.Size(60, 19);
            this.layProduct.TextToControlDistance = 5;
            // 
            // PositionHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.layMain);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "PositionHeader";
            this.Size = new System.Drawing.Size(904, 64);
            ((System.ComponentModel.ISupportInitialize)(this.layMain)).EndInit();
            this.layMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCheckAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySQAll)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.InvestorLyt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        public event ButtonClick OnRefreshClicked;
        public event ButtonClick OnCancellAllClicked;
        public event ButtonClick OnSquareOffAllClicked;
        public event ButtonClick OnBulkConvertClicked;
        public event ButtonClick OnCheckAllClicked;
        public event ButtonClick OnStockWiseClicked;
        public event ButtonClick OnInverstorWiseClicked;
        public event ButtonClick OnSegmentWiseClicked;
        public event ButtonClick OnInvSegmentWiseClicked;
        private BookType m_BookType;
        private BaseObject m_RequestObject;

        public event ButtonClick RefreshButtonClicked;
        public BookType RequestObjectType
        {
            get { return m_BookType; }
            set { m_BookType = value; }
        }

        public BaseObject RequestObject
        {
            get { return m_RequestObject; }
            set { m_RequestObject = value; }
        }

        public BaseControls.Controls.TxLayoutControl LayoutControl
        {
            get { return this.layMain; }
            set { this.layMain = value; }
        }

        public void RestoreLayout(string FileName)
        {
            this.layMain.RestoreLayoutFromXml(FileName);
            ResetToolTips();
        }

        public BaseControls.Controls.InvestorCombo InvesterCombo
        {
            get { return cmbInvestor; }
        }

        public BaseControls.Controls.TxQueryBookProduct Product
        {
            get { return cmbProduct; }
        }

        public void PerformInverstorButtonClick()
        {
            this.cmdFiltering.PerformClick();
            this.cmdFiltering.Enabled = false;
        }


        public BaseControls.Controls.InvestorCombo GetInvestorCombo { get { return cmbInvestor; } }

        private void Investor_EditValueChanging(object sender, DevExpress.XtraEditors.Controls.ChangingEventArgs e)
        {
            if (string.IsNullOrEmpty(this.cmbInvestor.Text))
            {
                lblInvestorName.Text = string.Empty;
            }
        }

        BaseControls.Controls.TxToolTipController _toolTip = new BaseControls.Controls.TxToolTipController();

        public PositionHeader()
        {
            InitializeComponent();

            CacheManager.CacheManager.BindInvestorCache -= CacheManager_BindInvestorCache;
            CacheManager.CacheManager.BindInvestorCache += CacheManager_BindInvestorCache;

            cmbInvestor.EditValueChanging -= Investor_EditValueChanging;
            cmbInvestor.EditValueChanging += Investor_EditValueChanging;
            cmbInvestor.EditValueChanged += cmbInvestor_EditValueChanged;
            cmbInvestor.AllowNewInvestor = true;
            cmbInvestor.BindControl();

            cmbProduct.BindControl("CSE");
            cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);

            cmbInvestor.EnableAutoFocus = false;
            cmbInvestor.ActionObject = cmdRefresh;
            CacheManager.CacheManager.SuccessDownload = true;
            Image CancelAll = null;
            Image Modify = null;
            Image Refresh = null;
            CancelAll = global::FenbeNor.BaseUI.Properties.Resources.Cancelall;
            Modify = global::FenbeNor.BaseUI.Properties.Resources.modify;
            Refresh = global::FenbeNor.BaseUI.Properties.Resources.arrow_circle_double_135;
            string str = "";
            str = CacheManager.CacheManager.LanguageResource.GetString("Refresh");
            cmdRefresh.ShowToolTips = true;
            if (str != null)
            {
                cmdRefresh.ToolTip = str.Replace("&", "");
            }
            cmdRefresh.Image = Refresh;
            cmdRefresh.Text = "";
            str = CacheManager.CacheManager.LanguageResource.GetString("ORDERCANCELALL");
            cmdCancelAll.ShowToolTips = true;
            if (str != null)
            {
                cmdCancelAll.ToolTip = str.Replace("&", "");
            }
            cmdCancelAll.Image = CancelAll;
            cmdCancelAll.Text = str;
            cmdCancelAll.Enabled = false;
            str = CacheManager.CacheManager.LanguageResource.GetString("POSBULKCONVERT");
            cmdBulkConvert.ShowToolTips = true;
            if (str != null)
            {
                cmdBulkConvert.ToolTip = str.Replace("&", "");
            }
            cmdBulkConvert.Image = Modify;
            cmdBulkConvert.Text = str;
            cmdBulkConvert.Enabled = false;
            str = CacheManager.CacheManager.LanguageResource.GetString("POSSQURAREOFFALL");
            cmdSQAll.ShowToolTips = true;
            if (str != null)
            {
                cmdSQAll.ToolTip = str.Replace("&", "");
            }
            cmdSQAll.Image = global::FenbeNor.BaseUI.Properties.Resources.SquareOff;
            cmdSQAll.Text = str;
            cmdSQAll.Enabled = false;
            chkCheckAll.ShowToolTips = true;
            if (str != null)
            {
                chkCheckAll.ToolTip = "Select All";
            }
            chkCheckAll.Enabled = false;
            checkBox1.CheckedChanged -= OnCheckedStateChanged;
            checkBox1.CheckedChanged += OnCheckedStateChanged;
            cmbBoard.BindControl();
            cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 0);
            CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
            CacheManager.CacheManager.ServerDataRecived += CacheManager_ServerDataRecived;
            ResetToolTips();
            layMain.MouseMove += layMain_MouseMove;
            layMain.MouseLeave += layMain_MouseLeave;
        }

        private void layMain_MouseLeave(object sender, EventArgs e)
        {
            _toolTip.ActiveButton = null;
        }

        private void layMain_MouseMove(object sender, MouseEventArgs e)
        {
            _toolTip.ActiveButton = _toolTip.FindToolTipControl(e.Location);
        }

        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            try
            {
                if (Topic != null && Topic == "USERNAMP")
                {
                    if (Data != null)
                    {
                        EQInvesterDetails Details = Data as EQInvesterDetails;
                        if (cmbInvestor.Text == Details.UserCode || cmbInvestor.Text == Details.UserID)
                        {
                            CacheManager.CacheManager.SetInvestorName(cmbInvestor, lblInvestorName,
                                                                     Data as EQInvesterDetails);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Utilities.Log4FenbeNor.LogError(e.ToString());
            }
        }

        private void CacheManager_BindInvestorCache()
        {
            try
            {
                if (!Visible)
                {
                    cmbInvestor.BindControl();
                }
            }
            catch (Exception e)
            {
                Utilities.Log4FenbeNor.LogError(e.ToString());
            }
           
        }

        private void OnCheckedStateChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked && cmdFiltering.Text == "StockWise")
            {
                if (OnInvSegmentWiseClicked != null)
                    OnInvSegmentWiseClicked(sender, e);
            }
            else if (checkBox1.Checked && cmdFiltering.Text == "InvestorWise")
            {
                if (OnSegmentWiseClicked != null)
                    OnSegmentWiseClicked(sender, e);
            }
            else if (checkBox1.Checked == false && cmdFiltering.Text == "StockWise")
            {
                if (OnInverstorWiseClicked != null)
                    OnInverstorWiseClicked(sender, e);
            }
            else if (checkBox1.Checked == false && cmdFiltering.Text == "InvestorWise")
            {
                if (OnStockWiseClicked != null)
                    OnStockWiseClicked(sender, e);
            }
        }

        public BaseControls.Controls.BoardCombo Board
        {
            get
            {
                return cmbBoard;
            }
        }

        public BaseControls.Controls.CommandButton SQAll
        {
            get
            {
                return cmdSQAll;
            }
        }

        public BaseControls.Controls.CommandButton BulkConvert
        {
            get
            {

                return cmdBulkConvert;
            }
        }

        public BaseControls.Controls.CommandButton CancelAll
        {
            get
            {
                return cmdCancelAll;
            }
        }

        public BaseControls.Controls.CheckBox CheckAll
        {
            get
            {
                return chkCheckAll;
            }
        }

        public string InvestorID
        {
            get
            {
                return string.IsNullOrEmpty(cmbInvestor.Text) ? string.Empty : (cmbInvestor.EditValue != null ? this.cmbInvestor.EditValue.ToString() : string.Empty);
            }
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (CacheManager.CacheManager.SuccessDownload)
                {
                    switch (m_BookType)
                    {
                        case BookType.Portfolio:
                            {
                                FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest Request = (FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)m_RequestObject;

                                if (cmbInvestor.SelectedItem != null && cmbInvestor.SelectedItem.UserCode != "" && 
                                    cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                                {
                                    Request.ClientID = cmbInvestor.SelectedItem.UserCode;
                                }
                                else
                                {

                                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    cmbInvestor.Focus();
                                    return;
                                }
                                if (cmbProduct.SelectedItem != null && cmbProduct.Visible)
                                {
                                    Request.Product = cmbProduct.SelectedItem.APIValue;
                                }
                                else
                                {
                                    Request.Product = "5";
                                }
                                Request.MKINumber = 0;
                                Request.CashMargin = "2";
                                Request.PositionType = "N";
                                if (cmbBoard.SelectedItem != null && cmbBoard.Visible)
                                {
                                    Request.BoardID = cmbBoard.SelectedItem.APIValue;
                                }
                                m_RequestObject = Request;
                            }
                            break;
                        case BookType.BOH:
                            {
                                FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest Request = (FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)m_RequestObject;

                                if (cmbInvestor.SelectedItem != null && cmbInvestor.SelectedItem.UserCode != "" && 
                                    cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                                {
                                    Request.ClientID = cmbInvestor.SelectedItem.UserCode;
                                }
                                else
                                {
                                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    cmbInvestor.Focus();
                                    return;
                                }
                                Request.Product = "9";
                                Request.MKINumber = 0;
                                Request.CashMargin = "2";
                                Request.PositionType = "N";
                                if (cmbBoard.SelectedItem != null && cmbBoard.Visible)
                                {
                                    Request.BoardID = cmbBoard.SelectedItem.APIValue;
                                }
                                m_RequestObject = Request;
                            }
                            break;
                        case BookType.FutureAndOption:
                            {
                                FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest Request = (FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)m_RequestObject;

                                if (cmbInvestor.SelectedItem != null && cmbInvestor.SelectedItem.UserCode != "" && 
                                    cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                                {
                                    Request.ClientID = cmbInvestor.SelectedItem.UserCode;
                                }
                                else
                                {
                                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    cmbInvestor.Focus();
                                    return;
                                }
                                Request.Product = "13";
                                Request.MKINumber = 0;
                                Request.CashMargin = "2";
                                Request.BoardID = "";
                                Request.PositionType = "N";
                                m_RequestObject = Request;
                            }
                            break;
                        case BookType.Commodities:
                            {
                                FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest Request = (FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)m_RequestObject;

                                if (cmbInvestor.SelectedItem != null && cmbInvestor.SelectedItem.UserCode != "" && 
                                    cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                                {
                                    Request.ClientID = cmbInvestor.SelectedItem.UserCode;
                                }
                                else
                                {
                                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    cmbInvestor.Focus();
                                    return;
                                }
                                Request.Product = "2";
                                Request.MKINumber = 0;
                                Request.CashMargin = "2";
                                Request.BoardID = "";
                                Request.PositionType = "N";
                                m_RequestObject = Request;
                            }
                            break;
                        case BookType.CurrencyDerivative:
                            {
                                FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest Request = (FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest)m_RequestObject;

                                if (cmbInvestor.SelectedItem != null && cmbInvestor.SelectedItem.UserCode != "" && 
                                    cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                                {
                                    Request.ClientID = cmbInvestor.SelectedItem.UserCode;
                                }
                                else
                                {
                                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    cmbInvestor.Focus();
                                    return;
                                }
                                Request.Product = "4";
                                Request.MKINumber = 0;
                                Request.CashMargin = "2";
                                Request.BoardID = "";
                                Request.PositionType = "N";
                                m_RequestObject = Request;
                            }
                            break;
                    }

                    CacheManager.CacheManager.SuccessDownload = false;
                    if (OnRefreshClicked != null)
                        OnRefreshClicked(sender, e);
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmdCancelAll_Click(object sender, EventArgs e)
        {
            if (OnCancellAllClicked != null)
                OnCancellAllClicked(sender, e);
        }

        private void cmdBulkConvert_Click(object sender, EventArgs e)
        {
            if (OnBulkConvertClicked != null)
                OnBulkConvertClicked(sender, e);
        }

        private void cmdSQAll_Click(object sender, EventArgs e)
        {
            if (OnSquareOffAllClicked != null)
                OnSquareOffAllClicked(sender, e);
        }

        private void chkCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            if (OnCheckAllClicked != null)
                OnCheckAllClicked(sender, e);
        }

        private void cmdFiltering_Click(object sender, EventArgs e)
        {
            if (checkBox1.Checked && cmdFiltering.Text == "StockWise")
            {
                cmdFiltering.Text = "InvestorWise";
                if (OnSegmentWiseClicked != null)
                    OnSegmentWiseClicked(sender, e);
            }
            else if (checkBox1.Checked && cmdFiltering.Text == "InvestorWise")
            {
                cmdFiltering.Text = "StockWise";
                if (OnInvSegmentWiseClicked != null)
                    OnInvSegmentWiseClicked(sender, e);
            }
            else if (checkBox1.Checked == false && cmdFiltering.Text == "StockWise")
            {
                cmdFiltering.Text = "InvestorWise";
                if (OnStockWiseClicked != null)
                    OnStockWiseClicked(sender, e);
            }
            else if (checkBox1.Checked == false && cmdFiltering.Text == "InvestorWise")
            {
                cmdFiltering.Text = "StockWise";
                if (OnInverstorWiseClicked != null)
                    OnInverstorWiseClicked(sender, e);
            }
        }

        void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            lblInvestorName.Text = string.Empty;
            lblInvestorName.ToolTip = null;
            if (cmbInvestor.SelectedItem != null)
            {
                string investorName = FenbeNor.CacheManager.CacheManager.GetDisplayValue(cmbInvestor.SelectedItem);
                if (investorName != null && investorName.Length > 75)
                {
                    lblInvestorName.ToolTip = investorName;
                    lblInvestorName.Text = string.Format("{0}...", investorName.Substring(0, 75));
                }
                else
                {
                    lblInvestorName.Text = investorName;
                }
            }
            if (cmbInvestor.SelectedItem == null)
            {
                if (RefreshButtonClicked != null)
                    RefreshButtonClicked(sender, e);
            }
        }

        public bool AutoRefresh()
        {
            bool IsSuccess = false;
            try
            {
                bool IsRefreshApplicable = false;
                var isInvestorSelected = !string.IsNullOrEmpty(cmbInvestor.Text.Trim());

                switch (m_BookType)
                {
                    case BookType.Portfolio:
                        IsRefreshApplicable = true;
                        break;
                    case BookType.BOH:
                        IsRefreshApplicable = true;
                        break;
                    case BookType.FutureAndOption:
                        IsRefreshApplicable = true;
                        break;
                    case BookType.Commodities:
                        IsRefreshApplicable = true;
                        break;
                    case BookType.CurrencyDerivative:
                        IsRefreshApplicable = true;
                        break;
                    default:
                        IsRefreshApplicable = false;
                        break;
                }
                if (IsRefreshApplicable)
                {
                    if (isInvestorSelected && cmbInvestor.Text.Trim() != CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                    {
                        cmdRefresh_Click(cmdRefresh, EventArgs.Empty);
                        IsSuccess = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            return IsSuccess;
        }

        public void ResetToolTips()
        {
            try
            {
                _toolTip.ToolTipControls.Clear();
                if (cmdRefresh.Visible)
                    _toolTip.ToolTipControls.Add(cmdRefresh);
                if (cmdCancelAll.Visible)
                    _toolTip.ToolTipControls.Add(cmdCancelAll);
                if (cmdBulkConvert.Visible)
                    _toolTip.ToolTipControls.Add(cmdBulkConvert);
                if (cmdSQAll.Visible)
                    _toolTip.ToolTipControls.Add(cmdSQAll);
            }
            catch (Exception ex)
            {
                Utilities.Log4FenbeNor.LogError(ex.ToString());
            }

        }

        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            cmbBoard.BindControl(cmbProduct.EditValue.ToString());
            cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 0);
        }
    }
}
