#region Using Directives

using FenbeNor.BaseControls.Controls ;


using System;

#endregion

namespace FenbeNor.InvestmentBaseUI.MF {
	public partial class SchemeDetails : DevExpress.XtraEditors.XtraUserControl {

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			
			if(disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private System.ComponentModel.IContainer components;
        #endregion

        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private FenbeNor.BaseControls.Controls.MFFundCombo cmbAMCName;
        private DevExpress.XtraLayout.LayoutControlItem layAMCName;
        private FenbeNor.BaseControls.Controls.MFScriptCombo cmbSchemeName;
        private DevExpress.XtraLayout.LayoutControlItem laySchemeName;
        private FenbeNor.BaseControls.Controls.MFSchemeplanCombo cmbSeries;
        private DevExpress.XtraLayout.LayoutControlItem laySeries;
        private FenbeNor.BaseControls.Controls.LinkLabel lblNameSchemeSearch;
        private FenbeNor.BaseControls.Controls.Label lblSchemeName;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtCategory;
        private DevExpress.XtraLayout.LayoutControlItem layCategory;

		#region Baseclass Event HAndlers

        #region InitializeComponent
        /// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtCategory = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.lblNameSchemeSearch = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.lblSchemeName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbSeries = new FenbeNor.BaseControls.Controls.MFSchemeplanCombo(this.components);
            this.cmbSchemeName = new FenbeNor.BaseControls.Controls.MFScriptCombo(this.components);
            this.cmbAMCName = new FenbeNor.BaseControls.Controls.MFFundCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layAMCName = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySchemeName = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySeries = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCategory = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSchemeName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAMCName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAMCName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySchemeName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCategory)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txtCategory);
            this.txLayoutControl1.Controls.Add(this.lblNameSchemeSearch);
            this.txLayoutControl1.Controls.Add(this.lblSchemeName);
            this.txLayoutControl1.Controls.Add(this.cmbSeries);
            this.txLayoutControl1.Controls.Add(this.cmbSchemeName);
            this.txLayoutControl1.Controls.Add(this.cmbAMCName);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(691, 43);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txtCategory
            // 
            this.txtCategory.EnableAutoFocus = true;
            this.txtCategory.Location = new System.Drawing.Point(552, 18);
            this.txtCategory.Name = "txtCategory";
            this.txtCategory.Properties.ReadOnly = true;
            this.txtCategory.Size = new System.Drawing.Size(81, 20);
            this.txtCategory.StyleController = this.txLayoutControl1;
            this.txtCategory.TabIndex = 10;
            // 
            // lblNameSchemeSearch
            // 
            this.lblNameSchemeSearch.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblNameSchemeSearch.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lblNameSchemeSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblNameSchemeSearch.Link = null;
            this.lblNameSchemeSearch.Location = new System.Drawing.Point(474, 2);
            this.lblNameSchemeSearch.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(211)))));
            this.lblNameSchemeSearch.Name = "lblNameSchemeSearch";
            this.lblNameSchemeSearch.OpenInAppBrowser = false;
            this.lblNameSchemeSearch.Size = new System.Drawing.Size(74, 13);
            this.lblNameSchemeSearch.StyleController = this.txLayoutControl1;
            this.lblNameSchemeSearch.TabIndex = 12;
            this.lblNameSchemeSearch.Text = "Name Search";
            this.lblNameSchemeSearch.TextAsLink = false;
            this.lblNameSchemeSearch.Click += new System.EventHandler(this.lblNameSchemeSearch_Click);
            // 
            // lblSchemeName
            // 
            this.lblSchemeName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.lblSchemeName.Location = new System.Drawing.Point(297, 2);
            this.lblSchemeName.Name = "lblSchemeName";
            this.lblSchemeName.Size = new System.Drawing.Size(173, 13);
            this.lblSchemeName.StyleController = this.txLayoutControl1;
            this.lblSchemeName.TabIndex = 11;
            this.lblSchemeName.Text = "Scheme Name";
            // 
            // cmbSeries
            // 
            this.cmbSeries.AllowNewObject = false;
            this.cmbSeries.EnableAutoFocus = true;
            this.cmbSeries.Location = new System.Drawing.Point(637, 18);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSeries.Properties.NullText = "";
            this.cmbSeries.Size = new System.Drawing.Size(52, 20);
            this.cmbSeries.StyleController = this.txLayoutControl1;
            this.cmbSeries.TabIndex = 11;
            // 
            // cmbSchemeName
            // 
            this.cmbSchemeName.AllowNewObject = false;
            this.cmbSchemeName.EnableAutoFocus = true;
            this.cmbSchemeName.Location = new System.Drawing.Point(297, 19);
            this.cmbSchemeName.Name = "cmbSchemeName";
            this.cmbSchemeName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSchemeName.Properties.NullText = "";
            this.cmbSchemeName.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbSchemeName.Size = new System.Drawing.Size(251, 20);
            this.cmbSchemeName.StyleController = this.txLayoutControl1;
            this.cmbSchemeName.TabIndex = 9;
            this.cmbSchemeName.EditValueChanged += new System.EventHandler(this.cmbSchemeName_EditValueChanged);
            // 
            // cmbAMCName
            // 
            this.cmbAMCName.DataSource = null;
            this.cmbAMCName.EnableAutoFocus = true;
            this.cmbAMCName.Exchange = null;
            this.cmbAMCName.Location = new System.Drawing.Point(84, 18);
            this.cmbAMCName.Name = "cmbAMCName";
            this.cmbAMCName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbAMCName.Properties.NullText = "";
            this.cmbAMCName.Size = new System.Drawing.Size(209, 20);
            this.cmbAMCName.StyleController = this.txLayoutControl1;
            this.cmbAMCName.TabIndex = 8;
            this.cmbAMCName.EditValueChanged += new System.EventHandler(this.cmbAMCName_EditValueChanged);
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(2, 18);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(78, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 4;
            this.cmbExchange.EditValueChanged += new System.EventHandler(this.cmbExchange_EditValueChanged);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layAMCName,
            this.laySchemeName,
            this.laySeries,
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layCategory});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(691, 43);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "layoutControlItem1";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.MaxSize = new System.Drawing.Size(0, 43);
            this.layExchange.MinSize = new System.Drawing.Size(56, 43);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(82, 43);
            this.layExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layAMCName
            // 
            this.layAMCName.Control = this.cmbAMCName;
            this.layAMCName.CustomizationFormText = "layoutControlItem1";
            this.layAMCName.Location = new System.Drawing.Point(82, 0);
            this.layAMCName.MaxSize = new System.Drawing.Size(0, 43);
            this.layAMCName.MinSize = new System.Drawing.Size(56, 43);
            this.layAMCName.Name = "layAMCName";
            this.layAMCName.Size = new System.Drawing.Size(213, 43);
            this.layAMCName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layAMCName.Text = "AMC Name";
            this.layAMCName.TextLocation = DevExpress.Utils.Locations.Top;
            this.layAMCName.TextSize = new System.Drawing.Size(52, 13);
            // 
            // laySchemeName
            // 
            this.laySchemeName.AppearanceItemCaption.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.laySchemeName.AppearanceItemCaption.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.laySchemeName.AppearanceItemCaption.Options.UseFont = true;
            this.laySchemeName.AppearanceItemCaption.Options.UseForeColor = true;
            this.laySchemeName.Control = this.cmbSchemeName;
            this.laySchemeName.CustomizationFormText = "Scheme Name";
            this.laySchemeName.Location = new System.Drawing.Point(295, 17);
            this.laySchemeName.MaxSize = new System.Drawing.Size(0, 26);
            this.laySchemeName.MinSize = new System.Drawing.Size(54, 26);
            this.laySchemeName.Name = "laySchemeName";
            this.laySchemeName.Size = new System.Drawing.Size(255, 26);
            this.laySchemeName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySchemeName.Text = "Scheme Name                          SchemeSearch";
            this.laySchemeName.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySchemeName.TextSize = new System.Drawing.Size(0, 0);
            this.laySchemeName.TextToControlDistance = 0;
            this.laySchemeName.TextVisible = false;
            // 
            // laySeries
            // 
            this.laySeries.Control = this.cmbSeries;
            this.laySeries.CustomizationFormText = "layoutControlItem1";
            this.laySeries.Location = new System.Drawing.Point(635, 0);
            this.laySeries.MaxSize = new System.Drawing.Size(0, 43);
            this.laySeries.MinSize = new System.Drawing.Size(56, 43);
            this.laySeries.Name = "laySeries";
            this.laySeries.Size = new System.Drawing.Size(56, 43);
            this.laySeries.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySeries.Text = "Series";
            this.laySeries.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySeries.TextSize = new System.Drawing.Size(52, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblSchemeName;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(295, 0);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(177, 17);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.lblNameSchemeSearch;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(472, 0);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(78, 17);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layCategory
            // 
            this.layCategory.Control = this.txtCategory;
            this.layCategory.CustomizationFormText = "Category";
            this.layCategory.Location = new System.Drawing.Point(550, 0);
            this.layCategory.Name = "layCategory";
            this.layCategory.Size = new System.Drawing.Size(85, 43);
            this.layCategory.Text = "Category";
            this.layCategory.TextLocation = DevExpress.Utils.Locations.Top;
            this.layCategory.TextSize = new System.Drawing.Size(52, 13);
            // 
            // SchemeDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "SchemeDetails";
            this.Size = new System.Drawing.Size(691, 43);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtCategory.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSchemeName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbAMCName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layAMCName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySchemeName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCategory)).EndInit();
            this.ResumeLayout(false);

		}
        #endregion

        #endregion


        /// <summary>
        /// Combo Box Exchange
        /// </summary>
        public FenbeNor.BaseControls.Controls.ExchangeCombo ObjExchange
        {
            get { return cmbExchange; }
        }

        /// <summary>
        /// AMC Name Combo Box
        /// </summary>
        public FenbeNor.BaseControls.Controls.MFFundCombo ObjAMCName
        {
            get { return cmbAMCName; }
        }

        /// <summary>
        /// Scheme Name
        /// </summary>
        public FenbeNor.BaseControls.Controls.MFScriptCombo ObjSchemeName
        {
            get { return cmbSchemeName; }
        }

        /// <summary>
        /// Series
        /// </summary>
        public FenbeNor.BaseControls.Controls.MFSchemeplanCombo ObjSeries
        {
            get { return cmbSeries; }
        }

        /// <summary>
        /// Scheme DropDown or Textbox
        /// </summary>
        public DevExpress.XtraLayout.LayoutControlItem ObjOption
        {
            get { return laySchemeName; }
        }


	}
}
