namespace FenbeNor.BaseUI.Common
{
	#region Using directives

	using System;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraBars;
	using DevExpress.XtraEditors;
    using DevExpress.XtraLayout;
	using FenbeNor.BaseControls.Controls;
    using Dapfor.Net.Ui;
	using FenbeNor.Interfaces;
    using FenbeNor.ObjectFactory;
    using FenbeNor.Utilities;
    using Dapfor.Net.Data;
    using FenbeNor.ObjectFactory.StockMasters;
    using Dapfor.Net.Theming;
    using System.IO;
    using System.Windows.Forms.VisualStyles;
    using System.Xml.Serialization;
    using Dapfor.Net.Editors;
    using System.Security.Permissions;
    using FenbeNor.DataLayer;
    using DevExpress.XtraLayout.ViewInfo;

	#endregion

	class InstrumentSelect : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
	{
		#region Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            try { }
            finally { if ( disposing && components != null ) { components.Dispose(); } base.Dispose( disposing ); }
        }

		#region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbBoard = new FenbeNor.BaseControls.Controls.BoardCombo(this.components);
            this.cmbSeries = new FenbeNor.BaseControls.Controls.TxLookUpEdit(this.components);
            this.cmbSector = new FenbeNor.BaseControls.Controls.SectorCombo(this.components);
            this.grdScripts = new Dapfor.Net.Ui.Grid();
            this.chkAll = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.txtExchangeSymbol = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbSettlement = new FenbeNor.BaseControls.Controls.SettlementType(this.components);
            this.txtCompanyName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbScript = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmdAdd = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.layBoard = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.Exchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.Product = new DevExpress.XtraLayout.LayoutControlItem();
            this.Symbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.CompanyName = new DevExpress.XtraLayout.LayoutControlItem();
            this.ExchangeSymbol = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layGridScript = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySector = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySeries = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySettlement = new DevExpress.XtraLayout.LayoutControlItem();


            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSeries.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSector.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdScripts)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchangeSymbol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Product)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Symbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExchangeSymbol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySector)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySeries)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlement)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmbBoard);
            this.txLayoutControl1.Controls.Add(this.cmbSeries);
            this.txLayoutControl1.Controls.Add(this.cmbSector);
            this.txLayoutControl1.Controls.Add(this.grdScripts);
            this.txLayoutControl1.Controls.Add(this.chkAll);
            this.txLayoutControl1.Controls.Add(this.txtExchangeSymbol);
            this.txLayoutControl1.Controls.Add(this.cmbSettlement);
            this.txLayoutControl1.Controls.Add(this.txtCompanyName);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Controls.Add(this.cmdAdd);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layBoard});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize =
                new System.Drawing.Rectangle(429, 132, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(965, 323);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmbBoard
            // 
            this.cmbBoard.EnableAutoFocus = true;
            this.cmbBoard.Location = new System.Drawing.Point(174, 18);
            this.cmbBoard.Name = "cmbBoard";
            this.cmbBoard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoard.Properties.NullText = "";
            this.cmbBoard.Size = new System.Drawing.Size(84, 20);
            this.cmbBoard.StyleController = this.txLayoutControl1;
            this.cmbBoard.TabIndex = 7;
            this.cmbBoard.EditValueChanged += cmbBoard_EditValueChanged;
            // 
            // cmbSeries
            // 
            this.cmbSeries.AllowNew = false;
            this.cmbSeries.EnableAutoFocus = true;
            this.cmbSeries.Location = new System.Drawing.Point(262, 18);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSeries.Properties.NullText = "";
            this.cmbSeries.Size = new System.Drawing.Size(51, 20);
            this.cmbSeries.StyleController = this.txLayoutControl1;
            this.cmbSeries.TabIndex = 9;
            // 
            // cmbSector
            // 
            this.cmbSector.EnableAutoFocus = true;
            this.cmbSector.Location = new System.Drawing.Point(174, 18);
            this.cmbSector.Name = "cmbSector";
            this.cmbSector.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSector.Properties.NullText = "";
            this.cmbSector.Size = new System.Drawing.Size(84, 20);
            this.cmbSector.StyleController = this.txLayoutControl1;
            this.cmbSector.TabIndex = 8;
            // 
            // grdScripts
            // 
            this.grdScripts.Location = new System.Drawing.Point(2, 44);
            this.grdScripts.Name = "grdScripts";
            this.grdScripts.Size = new System.Drawing.Size(961, 277);
            this.grdScripts.TabIndex = 9;
            this.grdScripts.TabStop = false;
            // 
            // chkAll
            // 
            this.chkAll.EnableAutoFocus = true;
            this.chkAll.Location = new System.Drawing.Point(885, 20);
            this.chkAll.Name = "chkAll";
            this.chkAll.Properties.Caption = "Select All";
            this.chkAll.Size = new System.Drawing.Size(78, 19);
            this.chkAll.StyleController = this.txLayoutControl1;
            this.chkAll.TabIndex = 4;
            this.chkAll.CheckedChanged += chkAll_CheckedChanged;
            // 
            // txtExchangeSymbol
            // 
            this.txtExchangeSymbol.EnableAutoFocus = true;
            this.txtExchangeSymbol.Location = new System.Drawing.Point(703, 18);
            this.txtExchangeSymbol.Name = "txtExchangeSymbol";
            this.txtExchangeSymbol.Size = new System.Drawing.Size(122, 20);
            this.txtExchangeSymbol.StyleController = this.txLayoutControl1;
            this.txtExchangeSymbol.TabIndex = 2;
            this.txtExchangeSymbol.EditValueChanged += txtExchangeSymbol_EditValueChanged;
            this.txtExchangeSymbol.Enter += txtExchangeSymbol_Enter;
            this.txtExchangeSymbol.KeyDown += SelectGrid;
            // 
            // cmbSettlement
            // 
            this.cmbSettlement.EnableAutoFocus = true;
            this.cmbSettlement.Location = new System.Drawing.Point(317, 18);
            this.cmbSettlement.Name = "cmbSettlement";
            this.cmbSettlement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSettlement.Properties.NullText = "";
            this.cmbSettlement.Size = new System.Drawing.Size(84, 20);
            this.cmbSettlement.StyleController = this.txLayoutControl1;
            this.cmbSettlement.TabIndex = 10;
            this.cmbSettlement.EditValueChanged += cmbSettlement_EditValueChanged;
            // 
            // txtCompanyName
            // 
            this.txtCompanyName.EnableAutoFocus = true;
            this.txtCompanyName.Location = new System.Drawing.Point(567, 18);
            this.txtCompanyName.Name = "txtCompanyName";
            this.txtCompanyName.Size = new System.Drawing.Size(132, 20);
            this.txtCompanyName.StyleController = this.txLayoutControl1;
            this.txtCompanyName.TabIndex = 1;
            this.txtCompanyName.EditValueChanged += txtCompanyName_EditValueChanged;
            this.txtCompanyName.Enter += txtCompanyName_Enter;
            this.txtCompanyName.KeyDown += SelectGrid;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Location = new System.Drawing.Point(405, 18);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Size = new System.Drawing.Size(158, 20);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 0;
            this.cmbScript.EditValueChanged += cmbScript_EditValueChanged;
            this.cmbScript.Enter += cmbScript_Enter;
            this.cmbScript.KeyUp += SelectGrid;
            // 
            // cmdAdd
            // 
            this.cmdAdd.Image = FenbeNor.BaseUI.Properties.Resources.check;
            this.cmdAdd.Location = new System.Drawing.Point(829, 20);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(25, 20);
            this.cmdAdd.StyleController = this.txLayoutControl1;
            this.cmdAdd.TabIndex = 3;
            this.cmdAdd.Click += cmdAdd_Click;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(87, 18);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(83, 20);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 6;
            this.cmbProduct.EditValueChanged += cmbProduct_EditValueChanged;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(2, 18);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(81, 20);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 5;
            this.cmbExchange.EditValueChanged += cmbExchange_EditValueChanged;
            // 
            // layBoard
            // 
            this.layBoard.Control = this.cmbBoard;
            this.layBoard.CustomizationFormText = "Board";
            this.layBoard.Location = new System.Drawing.Point(172, 0);
            this.layBoard.Name = "layBoard";
            this.layBoard.Size = new System.Drawing.Size(88, 42);
            this.layBoard.Text = "Board";
            this.layBoard.TextLocation = DevExpress.Utils.Locations.Top;
            this.layBoard.TextSize = new System.Drawing.Size(84, 13);
            this.layBoard.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.Exchange,
            this.Product,
            this.Symbol,
            this.CompanyName,
            this.ExchangeSymbol,
            this.layoutControlItem1,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem2,
            this.layGridScript,
            this.laySector,
            this.laySeries,
            this.laySettlement});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(965, 323);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // Exchange
            // 
            this.Exchange.Control = this.cmbExchange;
            this.Exchange.CustomizationFormText = "Exchange";
            this.Exchange.Location = new System.Drawing.Point(0, 0);
            this.Exchange.MaxSize = new System.Drawing.Size(85, 41);
            this.Exchange.MinSize = new System.Drawing.Size(85, 41);
            this.Exchange.Name = "Exchange";
            this.Exchange.Size = new System.Drawing.Size(85, 42);
            this.Exchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.Exchange.Text = "Exchange";
            this.Exchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.Exchange.TextSize = new System.Drawing.Size(84, 13);
            // 
            // Product
            // 
            this.Product.Control = this.cmbProduct;
            this.Product.CustomizationFormText = "Product";
            this.Product.Location = new System.Drawing.Point(85, 0);
            this.Product.MaxSize = new System.Drawing.Size(87, 41);
            this.Product.MinSize = new System.Drawing.Size(87, 41);
            this.Product.Name = "Product";
            this.Product.Size = new System.Drawing.Size(87, 42);
            this.Product.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.Product.Text = "Product";
            this.Product.TextLocation = DevExpress.Utils.Locations.Top;
            this.Product.TextSize = new System.Drawing.Size(84, 13);
            // 
            // Symbol
            // 
            this.Symbol.Control = this.cmbScript;
            this.Symbol.CustomizationFormText = "Symbol";
            this.Symbol.Location = new System.Drawing.Point(403, 0);
            this.Symbol.MaxSize = new System.Drawing.Size(162, 42);
            this.Symbol.MinSize = new System.Drawing.Size(162, 42);
            this.Symbol.Name = "Symbol";
            this.Symbol.Size = new System.Drawing.Size(162, 42);
            this.Symbol.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.Symbol.Text = "Symbol";
            this.Symbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.Symbol.TextSize = new System.Drawing.Size(84, 13);
            // 
            // CompanyName
            // 
            this.CompanyName.Control = this.txtCompanyName;
            this.CompanyName.CustomizationFormText = "Company Name";
            this.CompanyName.Location = new System.Drawing.Point(565, 0);
            this.CompanyName.MaxSize = new System.Drawing.Size(136, 41);
            this.CompanyName.MinSize = new System.Drawing.Size(136, 41);
            this.CompanyName.Name = "CompanyName";
            this.CompanyName.Size = new System.Drawing.Size(136, 42);
            this.CompanyName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.CompanyName.Text = "Company Name";
            this.CompanyName.TextLocation = DevExpress.Utils.Locations.Top;
            this.CompanyName.TextSize = new System.Drawing.Size(84, 13);
            // 
            // ExchangeSymbol
            // 
            this.ExchangeSymbol.Control = this.txtExchangeSymbol;
            this.ExchangeSymbol.CustomizationFormText = "Exchange Symbol";
            this.ExchangeSymbol.Location = new System.Drawing.Point(701, 0);
            this.ExchangeSymbol.MaxSize = new System.Drawing.Size(126, 41);
            this.ExchangeSymbol.MinSize = new System.Drawing.Size(126, 41);
            this.ExchangeSymbol.Name = "ExchangeSymbol";
            this.ExchangeSymbol.Size = new System.Drawing.Size(126, 42);
            this.ExchangeSymbol.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.ExchangeSymbol.Text = "Exchange Symbol";
            this.ExchangeSymbol.TextLocation = DevExpress.Utils.Locations.Top;
            this.ExchangeSymbol.TextSize = new System.Drawing.Size(84, 13);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.chkAll;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(883, 18);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(82, 23);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(82, 23);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(82, 24);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(827, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(122, 18);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(122, 18);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(138, 18);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(856, 18);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(27, 24);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.cmdAdd;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(827, 18);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(29, 24);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(29, 24);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(29, 24);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layGridScript
            // 
            this.layGridScript.Control = this.grdScripts;
            this.layGridScript.CustomizationFormText = "layGridScript";
            this.layGridScript.Location = new System.Drawing.Point(0, 42);
            this.layGridScript.Name = "layGridScript";
            this.layGridScript.Size = new System.Drawing.Size(965, 281);
            this.layGridScript.Text = "layGridScript";
            this.layGridScript.TextSize = new System.Drawing.Size(0, 0);
            this.layGridScript.TextToControlDistance = 0;
            this.layGridScript.TextVisible = false;
            // 
            // laySector
            // 
            this.laySector.Control = this.cmbSector;
            this.laySector.CustomizationFormText = "Sector";
            this.laySector.Location = new System.Drawing.Point(172, 0);
            this.laySector.MaxSize = new System.Drawing.Size(88, 40);
            this.laySector.MinSize = new System.Drawing.Size(88, 40);
            this.laySector.Name = "laySector";
            this.laySector.Size = new System.Drawing.Size(88, 42);
            this.laySector.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySector.Text = "Sector";
            this.laySector.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySector.TextSize = new System.Drawing.Size(84, 13);
            // 
            // laySeries
            // 
            this.laySeries.Control = this.cmbSeries;
            this.laySeries.CustomizationFormText = "Series";
            this.laySeries.Location = new System.Drawing.Point(260, 0);
            this.laySeries.MaxSize = new System.Drawing.Size(55, 40);
            this.laySeries.MinSize = new System.Drawing.Size(55, 40);
            this.laySeries.Name = "laySeries";
            this.laySeries.Size = new System.Drawing.Size(55, 42);
            this.laySeries.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySeries.Text = "Series";
            this.laySeries.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySeries.TextSize = new System.Drawing.Size(84, 13);
            // 
            // laySettlement
            // 
            this.laySettlement.Control = this.cmbSettlement;
            this.laySettlement.CustomizationFormText = "Settlement";
            this.laySettlement.Location = new System.Drawing.Point(315, 0);
            this.laySettlement.MaxSize = new System.Drawing.Size(88, 42);
            this.laySettlement.MinSize = new System.Drawing.Size(88, 42);
            this.laySettlement.Name = "laySettlement";
            this.laySettlement.Size = new System.Drawing.Size(88, 42);
            this.laySettlement.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySettlement.Text = "Settlement";
            this.laySettlement.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySettlement.TextSize = new System.Drawing.Size(84, 13);

            // InstrumentSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "InstrumentSelect";
            this.Size = new System.Drawing.Size(965, 323);
            this.Load += new System.EventHandler(this.InstrumentSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSeries.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSector.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdScripts)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtExchangeSymbol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCompanyName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Exchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Product)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Symbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ExchangeSymbol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGridScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySector)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySeries)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlement)).EndInit();
            this.ResumeLayout(false);
        }


		#endregion

		#endregion
		#region Private Fields

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TxLayoutControl txLayoutControl1;
        private RemarksTextBox txtExchangeSymbol;
        private RemarksTextBox txtCompanyName;
        private RemarksTextBox cmbScript;
        private ProductCombo cmbProduct;
        private ExchangeCombo cmbExchange;
        private LayoutControlItem Exchange;
        private LayoutControlItem Product;
        private LayoutControlItem Symbol;
        private LayoutControlItem CompanyName;
        private LayoutControlItem ExchangeSymbol;
        private FenbeNor.BaseControls.Controls.CheckBox chkAll;
        private LayoutControlItem layoutControlItem1;
        private EmptySpaceItem emptySpaceItem1;
        private EmptySpaceItem emptySpaceItem2;
        private CommandButton cmdAdd;
        private LayoutControlItem layoutControlItem2;
        private ThreadSafeBindingList<StockInfo> m_DataBinding = new ThreadSafeBindingList<StockInfo>();
        private Grid grdScripts;
        private string _matchString = null;
        private bool _isSeriesChanged = false;
        private Filter _filter;
        private IList<InstrumentMaster> _selectedItems;
        private string _columnID = "DisplayName";
        private string _series = "ALL";
        private string BOARD = "NR";
        private InstrumentSelectionSource _searchSource;
        private TxSplashScreenManager m_ObjSplash;
        public event InstrumentSelected ScriptSelctionCompleted;
        private LayoutControlItem layGridScript;
        private SectorCombo cmbSector;
        private LayoutControlItem laySector;
        private TxLookUpEdit cmbSeries;
        private FenbeNor.BaseControls.Controls.SettlementType cmbSettlement;
        private LayoutControlItem laySeries;
        private LayoutControlItem laySettlement;
        private BoardCombo cmbBoard;
        private LayoutControlItem layBoard;
        private bool IsDummyRowObject()
        {
            bool retValue = false;
            try
            {
                if (CacheManager.CacheManager.MarketWatchSelectedItem != null && CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData != null && CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.UniqueSymbol == "DUMMYLINE")
                {
                    retValue = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return retValue;
        }
        #region Public Constructors

        public InstrumentSelect()
        {
            InitializeComponent();
            cmbSector.EditValueChanged += cmbSector_EditValueChanged;
            LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            RestoreLayout(CacheManager.CacheManager.GetLayoutFileName("InstrumentSelect.xml"));
            //Look
            grdScripts.Highlighting.Fading = false;
            grdScripts.Hierarchy.ButtonBehaviour = ExpansionButtonBehaviour.OnClick;
            grdScripts.Highlighting.Enabled = false;
            grdScripts.DataConnection.AllowNew = false;
            grdScripts.Appearance.HorizontalLines = true;
            grdScripts.Appearance.VerticalLines = true;
            if (!this.DesignMode && CacheManager.CacheManager.CurrentTheme != null)
            {
                var themeType = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                grdScripts.Theme = Theme.FromKnownTheme(themeType);
            }
            grdScripts.DataSource = m_DataBinding;
            grdScripts.Headers[0]["MakeSelect"].Editor = new CheckBoxEditor();
            grdScripts.Headers[0].GroupingEnabled = true;
            grdScripts.Headers[0].GroupPanelHeight = 0;
            if (CacheManager.CacheManager.ApplicationSettings.ApplicationFont != null && CacheManager.CacheManager.ApplicationSettings.GridHeaderFont != null)
            {
                foreach (Header itx in grdScripts.Headers)
                {
                    itx.Appearance.RowFont = CacheManager.CacheManager.ApplicationSettings.ApplicationFont;
                    itx.Appearance.ColumnCaptionFont = CacheManager.CacheManager.ApplicationSettings.GridHeaderFont;
                }
            }
            //adding selection filter
            _filter = new Filter(IsFiltered);
            grdScripts.Filter = _filter;
            _selectedItems = new List<InstrumentMaster>();
            cmbExchange.BindControl();
            if (CacheManager.CacheManager.MarketWatchSelectedItem != null && IsDummyRowObject() == false)
            {
                cmbExchange.EditValue = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.ExDestination;
                cmbProduct.BindControl(cmbExchange.Text, true); ;
                cmbProduct.EditValue = "";
                cmbProduct.EditValue = CacheManager.CacheManager.MarketWatchSelectedItem.StockItemData.Product;
            }
            else
            {
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                cmbProduct.BindControl(cmbExchange.Text, true);
                cmbProduct.EditValue = "";
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
            }
            cmbSector.BindControl();
            if (cmbBoard.Visible == true)
            {
                cmbBoard.BindControl(cmbProduct.EditValue.ToString());
                cmbBoard.EditValue = cmbBoard.Properties.GetDataSourceValue(cmbBoard.Properties.ValueMember, 0);
                if (cmbBoard.SelectedItem != null)
                {
                    BOARD = cmbBoard.SelectedItem.APIValue;
                }
                else
                {
                    BOARD = "NR";
                }
            }
            //binding Event
            grdScripts.PaintGroupRow += new EventHandler<PaintGroupRowEventArgs>(grdScripts_PaintGroupRow);
            grdScripts.KeyDown += (sender, args) =>
            {
                if (args.KeyCode == Keys.Space)
                {
                    args.Handled = true;
                    if (_searchSource != InstrumentSelectionSource.EquityMarketDepthScript)
                    {
                        var items = new List<Row>(grdScripts.Selection);
                        if (items.Count > 0)
                        {
                            StockInfo info = items[0].DataObject as StockInfo;
                            if (info != null)
                                info.MakeSelect = !info.MakeSelect;
                        }
                    }
                }
                if (args.KeyCode == System.Windows.Forms.Keys.Return)
                {
                    cmdAdd_Click(new object(), EventArgs.Empty);
                }
            };
            grdScripts.Headers[0].StretchMode = ColumnStretchMode.ResizeForm;
            BindSeriesCombo();
            cmbSeries.EditValueChanged -= cmbSeries_EditValueChanged;
            cmbSeries.EditValueChanged += cmbSeries_EditValueChanged;
            cmdAdd.Enabled = false;
            chkAll.Enabled = false;
            grdScripts.EditInPlace.Enabled = false;
            cmbScript.Focus();
            grdScripts.Enter -= grdScripts_Enter;
            grdScripts.Enter += grdScripts_Enter;
            grdScripts.MouseDoubleClick += grdScripts_MouseDoubleClick;
        }
        public TxLayoutControl Layoutcontrol
        {
            get { return txLayoutControl1; }
            set { txLayoutControl1 = value; }
        }

        private void grdScripts_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                var row =grdScripts.HitTests.RowTest(e.Location);
                if(row!=null && chkAll.Enabled==true)
                {
                    StockInfo info = row.DataObject as StockInfo;
                    if (info != null)
                    {
                        info.MakeSelect = !info.MakeSelect;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void grdScripts_Enter(object sender, EventArgs e)
        {
            var items = new List<Row>(grdScripts.Selection);
            if (items.Count <= 0)
            {
                if (grdScripts.Rows.Count > 0)
                {
                    grdScripts.Selection.Clear();
                    grdScripts.Rows[0].Selected = true;
                    grdScripts.Rows[0].EnsureVisible();
                    grdScripts.Rows[0].Focused = true;
                }
            }
        }

        private void cmbSeries_EditValueChanged(object sender, EventArgs e)
        {
            _columnID = "DisplayName";
            _series = cmbSeries.Text;
            txtCompanyName.EditValue = String.Empty;
            txtExchangeSymbol.EditValue = String.Empty;
            cmbScript.EditValue = string.Empty;
            _isSeriesChanged = true;
            if (_series != "ALL")
            {
                _matchString = "Empty";
            }
            else
            {
                _matchString = string.Empty;
            }
            grdScripts.FilterRefresh();
        }
        private  void cmbSector_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (!string.IsNullOrEmpty(cmbSector.Text))
                {
                    if (cmbSector.Text.Equals("ALL"))
                    {
                        if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND")||cmbProduct.Text.Equals("CORPBOND"))
                        {
                            if (this._searchSource == InstrumentSelectionSource.ADD)
                                m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, GetSecurityTypeKey(), "A", BOARD, "DN");
                            else if (cmbSector.Visible == true)
                                m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", BOARD);
                            else
                                m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", BOARD, false);
                        }
                        else
                        {
                            if (this._searchSource == InstrumentSelectionSource.ADD)
                                m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", BOARD);
                            else if (cmbSector.Visible == true)
                                m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", BOARD);
                            else
                                m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", BOARD, false);
                        }
                    }
                    else
                    {
                        if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND")||cmbProduct.Text.Equals("CORPBOND"))
                        {
                            if (cmbSettlement.Text.Equals("EARLY"))
                            {
                                m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, GetSecurityTypeKey(), "A", BOARD, "DE", cmbSector.Text.Trim());
                            }
                            else
                            {
                                m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, GetSecurityTypeKey(), "A", BOARD, "DN", cmbSector.Text.Trim());
                            }
                        }
                        else
                            m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", BOARD, cmbSector.Text.Trim());
                    }
                }
                grdScripts.DataSource = m_DataBinding;
                txtCompanyName.EditValue = String.Empty;
                txtExchangeSymbol.EditValue = String.Empty;
                cmbScript.EditValue = string.Empty;
                _isSeriesChanged = false;
                grdScripts.FilterRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        private void cmbSettlement_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbSector.Text.Equals("ALL"))
                {
                    if (cmbSettlement.Text.Equals("EARLY"))
                    {
                        m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, GetSecurityTypeKey(), "A", BOARD, "DE");
                    }
                    else
                    {
                        m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, GetSecurityTypeKey(), "A", BOARD, "DN");
                    }
                }
                else
                {
                    if (cmbSettlement.Text.Equals("EARLY"))
                    {
                        m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, GetSecurityTypeKey(), "A", BOARD, "DE", cmbSector.Text.Trim());
                    }
                    else
                    {
                        m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, GetSecurityTypeKey(), "A", BOARD, "DN", cmbSector.Text.Trim());
                    }
                }
                grdScripts.DataSource = m_DataBinding;
                txtCompanyName.EditValue = String.Empty;
                txtExchangeSymbol.EditValue = String.Empty;
                cmbScript.EditValue = string.Empty;
                grdScripts.FilterRefresh();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        public void SetFocus()
        {
            cmbScript.Focus();
        }
        public InstrumentSelect(InstrumentSelectionSource Source)
            : this()
        {
            cmdAdd.Enabled = true;
            _searchSource = Source;
            if (!string.IsNullOrEmpty(cmbSector.Text))
            {
                if (cmbSector.Text.Equals("ALL"))
                {
                    if (this._searchSource == InstrumentSelectionSource.ADD)
                    {
                        if (string.Equals(((SplitMarketWatch)CacheManager.CacheManager.ActiveMarketwatch).WatchName, "SPOTWATCH"))
                        {
                            m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", "SP");
                        }
                        else
                        {
                            m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", BOARD);
                        }
                    }
                    else if (cmbSector.Visible == true)
                        m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", BOARD);
                    else
                        m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", BOARD, false);
                }
                else
                {
                    m_DataBinding = CacheManager.CacheManager.GetStockBindingItems(GetScriptKey, "A", BOARD, cmbSector.Text.Trim());
                }
            }
            chkAll.Enabled = true;
            grdScripts.EditInPlace.Enabled = true;
            grdScripts.DataSource = m_DataBinding;
        }
        #endregion
        #region Implementation
        private void grdScripts_PaintGroupRow(object sender, PaintGroupRowEventArgs e)
        {
            e.Font = new Font(e.Font, FontStyle.Bold);
        }
        #endregion
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if(CacheManager.CacheManager.CurrentTheme !=null)
            {
                var themeType = (KnownTheme)Enum.Parse(typeof(KnownTheme), CacheManager.CacheManager.CurrentTheme.GridThemeName, true);
                grdScripts.Theme = Theme.FromKnownTheme(themeType);
            }
            else
                grdScripts.Theme = Theme.YellowNight;
        }
        private void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
            _matchString = cmbScript.EditValue.ToString().ToLower();
            if (string.IsNullOrEmpty(_matchString))
            {
                _matchString = " ";
            }
            if (_matchString == " " || string.IsNullOrEmpty(_matchString))
            {
                _matchString = "Empty";
            }
            _isSeriesChanged = true;
            grdScripts.FilterRefresh();
        }
       public void CreateFilter(string ColName, string Value)
        {
            grdScripts.Filter = new Filter(delegate(Row row)
            {
                if (row[ColName].Value.ToString().ToLower().StartsWith(Value.ToLower()))
                {
                    return false;
                }
                return true;

            });
        }
        private bool IsFiltered(Row row)
        {
            bool retResult = false;
            retResult = !IsMatched(row[_columnID]);
            return retResult;
        }
        private bool IsMatched(Cell cell)
        {
            bool isMatch = true;
            if (cell != null && !string.IsNullOrEmpty(_matchString))
            {
                if (_columnID == "DisplayName")  
                {
                    if (_series != "ALL")
                    {
                        if (cell.Text != null)
                        {
                            if (_matchString == "Empty")
                            {
                                if (cell.Text.ToLower().Contains("." + _series.ToLower() ))
                                {
                                    isMatch = true;
                                }
                                else
                                {
                                    isMatch = false;
                                }
                            }
                            else
                            {
                                if (cell.Text.ToLower().StartsWith(_matchString) && cell.Text.ToLower().Contains("." + _series.ToLower()))
                                {
                                    isMatch = true;
                                }
                                else
                                {
                                    isMatch = false;
                                }
                            }
                        }
                    }
                    else if (cell.Text != null&&_matchString!="Empty")
                    {
                        if (cell.Text.ToLower().StartsWith(_matchString))
                        {
                            isMatch = true;
                        }
                        else
                        {
                            isMatch = false;
                        }
                    }
                }
                else
                {
                    if (cell.Text != null)
                    {
                        isMatch = cell.Text.ToLower().StartsWith(_matchString);
                    }
                }
            }
            return isMatch;
        }
        private void UpdateSelection(RowCollection Item, bool Mode = false)
        {
            try
            {
                foreach (var item in m_DataBinding)
                {
                    if (item != null)
                    {
                        item.MakeSelect=Mode;
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmbBoard_EditValueChanged(object sender, EventArgs e)
        {
            if (cmbBoard.SelectedItem != null)
            {
                BOARD = cmbBoard.SelectedItem.APIValue;
            }
            else
            {
                BOARD = "NR";
            }
            cmbSector_EditValueChanged(sender, e);
        }

        private void cmbScript_Enter(object sender, EventArgs e)
        {
            _columnID = "DisplayName";
            UpdateSelection(grdScripts.Rows, false);
            txtCompanyName.EditValue = String.Empty;
            txtExchangeSymbol.EditValue = String.Empty;
            if (_series != "ALL")
            {
                if (cmbScript.EditValue == null)
                    _matchString = "Empty";
            }
            else
            {
                if (cmbScript.EditValue == null)
                    _matchString = string.Empty;
                else
                    _matchString = cmbScript.EditValue.ToString().ToLower();
            }
            grdScripts.FilterRefresh();
            chkAll.Checked = false;
        }
        private void txtCompanyName_Enter(object sender, EventArgs e)
        {
            _columnID = "CompanyName";
            UpdateSelection(grdScripts.Rows, false);
            txtExchangeSymbol.EditValue = String.Empty;
            cmbScript.EditValue = string.Empty;
            if (string.IsNullOrEmpty(txtCompanyName.EditValue.ToString()))
            {
                _matchString = " ";
            }
            grdScripts.FilterRefresh();
            chkAll.Checked = false;
        }
        private void txtExchangeSymbol_Enter(object sender, EventArgs e)
        {
            if(cmbExchange.EditValue != null && cmbExchange.EditValue.Equals("NSE"))
            {
                _columnID = "TradingCode";
            }
            else
            {
                _columnID = "UniqueSymbolL";
            }
            
            UpdateSelection(grdScripts.Rows, false);
            txtCompanyName.EditValue = String.Empty;
            cmbScript.EditValue = string.Empty;
            if (string.IsNullOrEmpty(txtExchangeSymbol.EditValue.ToString()))
            {
                _matchString = " ";
            }
            grdScripts.FilterRefresh();
            chkAll.Checked = false;
        }
        private void txtCompanyName_EditValueChanged(object sender, EventArgs e)
        {
            _matchString = txtCompanyName.EditValue.ToString().ToLower();
            if (string.IsNullOrEmpty(_matchString))
            {
                _matchString = " ";
            }
            _isSeriesChanged = false;
            grdScripts.FilterRefresh();
        }
        private void txtExchangeSymbol_EditValueChanged(object sender, EventArgs e)
        {
            _matchString = txtExchangeSymbol.EditValue.ToString().ToLower();
            if (string.IsNullOrEmpty(_matchString))
            {
                _matchString = " ";
            }
            _isSeriesChanged = false;
            grdScripts.FilterRefresh();
        }
        private void ShowProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(ShowProcessSpashForm));
                return;
            }
            TxWaitForm dlgMsg= new TxWaitForm();
             m_ObjSplash = new TxSplashScreenManager(CacheManager.CacheManager.UIManagerForm, dlgMsg.GetType(), false, false);
             m_ObjSplash.ShowWaitForm();
        }
        private void CloaseProcessSpashForm()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new InvokeProcessCallback(CloaseProcessSpashForm));
                return;
            }
            if (m_ObjSplash != null)
            {
                if (m_ObjSplash.IsSplashFormVisible)
                {
                    m_ObjSplash.CloseWaitForm();
                }
            }
        }
        private void cmdAdd_Click(object sender, EventArgs e)
        {
            
            try
            {
                ShowProcessSpashForm();
                _selectedItems.Clear();
                if (ScriptSelctionCompleted != null)
                {
                    StockInfo info = null;
                    foreach (Row itx in grdScripts.Rows)
                    {
                        info = itx.DataObject as StockInfo;
                        if (info != null)
                        {
                            if (info.MakeSelect)
                            {
                                _selectedItems.Add(CacheManager.CacheManager.GetInstrumentMaster[info.UniqueSymbol]);
                                info.MakeSelect = false;
                            }
                        }
                    }
                    if (_selectedItems.Count <= 0)
                    {
                        CacheManager.CacheManager.CustomMessageBox.Show(this, "Select any one script", "Warning",
                                                                        MessageBoxButtons.OK,
                                                                        MessageBoxIcon.Warning);
                        return;
                    }
                    //Calling Event
                    ScriptSelctionCompleted(_selectedItems);
                    chkAll.CheckState = CheckState.Unchecked;
                    //Closing Parent.
                    if (this._searchSource == InstrumentSelectionSource.NewOrder || this._searchSource == InstrumentSelectionSource.OrderModify || this._searchSource == InstrumentSelectionSource.SPotOrderEntry)
                    {
                        if (Parent.GetType().Equals(typeof(TxForm)))
                        {
                            (Parent as TxForm).Close();
                        }
                        else
                        {
                            Parent.Dispose();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                CloaseProcessSpashForm();
            }
        }
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (Row item in grdScripts.Rows)
            {
                if (item.DataObject != null)
                {
                    (item.DataObject as StockInfo).MakeSelect = chkAll.Checked;
                }
            }
        }

        private void cmbExchange_EditValueChanged(object sender, EventArgs e)
        {
            cmbProduct.BindControl(cmbExchange.Text, true);
            cmbProduct.EditValue = "";
            cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0); ;
            _matchString = " ";
            _isSeriesChanged = false;
            if (cmbExchange.Text == "NSE" && cmbProduct.Text == "EQUITY")
            {
                RestoreLayout(CacheManager.CacheManager.GetLayoutFileName("NSEEQInstrumentSelect.xml"));
            }
            else
            {
                RestoreLayout(CacheManager.CacheManager.GetLayoutFileName("InstrumentSelect.xml"));
            }
            grdScripts.FilterRefresh();
        }

        private void SelectGrid(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if(e.KeyCode.Equals(Keys.Down))
            {
                grdScripts.Select();
                grdScripts.Focus();
            }
        }
        public void RestoreLayout(string FileName)
        {

            try
            {
                if (File.Exists(FileName))
                {

                    using (FileStream reader = new FileStream(FileName, FileMode.Open))
                    {
                        XmlSerializer serializer = new XmlSerializer(typeof(Grid.GridSerializationState));
                        grdScripts.SerializationState = (Grid.GridSerializationState)serializer.Deserialize(reader);
                    }
                    grdScripts.Headers[0].StretchMode = ColumnStretchMode.ResizeForm;
                }
                if (File.Exists(Application.StartupPath + "\\CFG\\Layout\\InstrumentSelect_Layout.xml"))
                    Layoutcontrol.RestoreLayoutFromXml(Application.StartupPath + "\\CFG\\Layout\\InstrumentSelect_Layout.xml");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmbProduct_EditValueChanged(object sender, EventArgs e)
        {
            cmbSector.BindControl();
            cmbSector.EditValue = "";
            cmbSector.EditValue = cmbSector.Properties.GetDataSourceValue(cmbSector.Properties.ValueMember, 0);
            if (cmbProduct.Text.Equals("BILL") || cmbProduct.Text.Equals("ZBOND")||cmbProduct.Text.Equals("CORPBOND"))
            {
                cmbSeries.EditValue = cmbSeries.Properties.GetDataSourceValue(cmbSeries.Properties.ValueMember, 0);
                laySeries.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                laySettlement.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                cmbSettlement.BindControl("ALL");
                cmbSettlement.EditValue = cmbSettlement.Properties.GetDataSourceValue(cmbSettlement.Properties.ValueMember, 0);
                grdScripts.FilterRefresh();
            }
            else
            {
                laySeries.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                laySettlement.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
        private string GetScriptKey
        {
            get
            {
                if (cmbExchange.SelectedItem != null)
                {
                    return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        private string GetSecurityTypeKey()
        {
            if (cmbProduct.SelectedItem != null)
            {
                if (cmbProduct.Text.Equals("BILL"))
                {
                    return "BL";
                }
                else  if (cmbProduct.Text.Equals("ZBOND"))
                {
                    return "BD";
                }
                else if (cmbProduct.Text.Equals("CORPBOND"))
                {
                    return "BC";
                }
                else
                {
                    return "EQ";
                }
            }
            else
            {
                return "BL";
            }
        }
        private void InstrumentSelect_Load(object sender, EventArgs e)
        {
            cmbScript.Focus();
        }
        private void BindSeriesCombo()
        {
            cmbSeries.Properties.DataSource = CacheManager.CacheManager.ScriptAddSeriesFilter;
            cmbSeries.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            
            cmbSeries.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            cmbSeries.Properties.PopupWidth=0;
            cmbSeries.Properties.ShowFooter = false;
            cmbSeries.Properties.ShowHeader = false;
            cmbSeries.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.AutoFilter;
            cmbSeries.Properties.AutoSearchColumnIndex = 0;
            cmbSeries.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            cmbSeries.Properties.ForceInitialize();
            cmbSeries.EditValue = "ALL";
            cmbSeries.Properties.DropDownRows = CacheManager.CacheManager.ScriptAddSeriesFilter.Count; 
       }

        public void RestoreIDefaultGridLayout()
        {
            
        }

        public void SaveIGridLayout()
        {
            
        }

        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public string WidgetClassName
        {
            get
            {
                return "InstrumentSelect";
            }
        }

        public string WidgetClassUSymbol
        {
            get { return String.Empty; }
        }
        public void ResetData()
        {

        }

        public void InitializeControl()
        {

        }

        public string SaveInternalLayout()
        {
                return string.Empty ;
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void LoadInternalLayout(string FileName, params object[] Values)
        {
        }

        public string SaveInternalLayout(params object[] Values)
        {
                return string.Empty;
        }

        private string _uiMode;

        public string UIMode
        {
            get
            {
                return _uiMode;
            }
            set
            {
                _uiMode = value;
            }
        }

        private string _syncLink;

        public string SyncLink
        {
            get
            {
                return _syncLink;
            }
            set
            {
                _syncLink = value;
            }
        }
        #endregion
    }
}
