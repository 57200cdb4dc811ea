/*
 * Shows a popup for one position, with its exchange, investor, side, symbol and net open quantity
 * locked, and lets the user enter a quantity to convert to delivery or carry forward. The
 * parameterized constructor binds the combos first and then calls PopulateData. PopulateData looks
 * the symbol up in the cached instrument master and keeps the outstanding trade and order
 * quantities in fields. The convert button checks the quantity, asks for Yes/No confirmation and,
 * on Yes, hands a built Orders object to ProcessCompleted subscribers. Both the convert and Cancel
 * buttons close the hosting form through DisposeThis.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.CacheManager;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// This the Control where the Convert to Delivery/CF is Done.
    /// This Control comes as a popup.
    /// </summary>
    public class CTOD : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        ///  Instrument Master object. 
        /// </summary>
        InstrumentMaster ObjInsMaster;
        /// <summary>
        /// This holds the value of Outstanding Buy Trade qty.
        /// </summary>
        private long _outstandingBuyTradeQty = 0;
        /// <summary>
        /// This holds the value of Outstanding Sell Trade qty.
        /// </summary>
        private long _outstandingSellTradeQty = 0;
        /// <summary>
        /// This holds the value of Outstanding Buy Order qty.
        /// </summary>
        private long _outstandingBuyOrdQty = 0;
        /// <summary>
        /// This holds the value of Outstanding Sell Order qty.
        /// </summary>
        private long _outstandingSellOrdQty = 0;
        /// <summary>
        /// Raised from the convert click with the built Orders object and the topic string
        /// "CTODACRQ". If no handler is attached, confirming builds no order, but the popup still
        /// closes.
        /// </summary>
        public event OperationCompeled ProcessCompleted;
        /// <summary>
        /// overridden to dispose of all Cached objects holding the events.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Sits outside the disposing check, so it runs on both the explicit dispose path and
            // the finalizer path, and before the base class tears the control down.
            CacheManager.CacheManager.DisposeAllChilds(this);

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
            this.txLayMain = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.txtQtyToBeConverted = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.cmdCancel = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtNetOpenQty = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmbOrderVerb = new FenbeNor.BaseControls.Controls.TxBuySellCombo();
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.cmdConvertToDelivery = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layGrpMain = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvestor = new DevExpress.XtraLayout.LayoutControlItem();
            this.layNetOpenQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.layScript = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOrderVerb = new DevExpress.XtraLayout.LayoutControlItem();
            this.layConvertToDelivery = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCancel = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layQtyToBeConverted = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayMain)).BeginInit();
            this.txLayMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyToBeConverted.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetOpenQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderVerb.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNetOpenQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderVerb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layConvertToDelivery)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQtyToBeConverted)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayMain
            // 
            this.txLayMain.AllowCustomizationMenu = false;
            this.txLayMain.Controls.Add(this.txtQtyToBeConverted);
            this.txLayMain.Controls.Add(this.cmdCancel);
            this.txLayMain.Controls.Add(this.txtNetOpenQty);
            this.txLayMain.Controls.Add(this.cmbOrderVerb);
            this.txLayMain.Controls.Add(this.cmbInvestor);
            this.txLayMain.Controls.Add(this.cmbExchange);
            this.txLayMain.Controls.Add(this.cmbScript);
            this.txLayMain.Controls.Add(this.cmdConvertToDelivery);
            this.txLayMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayMain.Location = new System.Drawing.Point(0, 0);
            this.txLayMain.Name = "txLayMain";
            this.txLayMain.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayMain.OptionsView.HighlightFocusedItem = true;
            this.txLayMain.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayMain.Root = this.layGrpMain;
            this.txLayMain.Size = new System.Drawing.Size(270, 186);
            this.txLayMain.TabIndex = 0;
            this.txLayMain.Text = "txLayoutControl1";
            // 
            // txtQtyToBeConverted
            // 
            // 
            // txtQtyToBeConverted.Properties
            // 
            this.txtQtyToBeConverted.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQtyToBeConverted.EnableAutoFocus = true;
            this.txtQtyToBeConverted.Location = new System.Drawing.Point(108, 122);
            this.txtQtyToBeConverted.Name = "txtQtyToBeConverted";
            this.txtQtyToBeConverted.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQtyToBeConverted.Properties.MaxLength = 7;
            this.txtQtyToBeConverted.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtQtyToBeConverted.Size = new System.Drawing.Size(160, 20);
            this.txtQtyToBeConverted.StyleController = this.txLayMain;
            this.txtQtyToBeConverted.TabIndex = 5;
            this.txtQtyToBeConverted.EditValueChanged += new System.EventHandler(this.txtQtyToBeConverted_EditValueChanged);
            this.txtQtyToBeConverted.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtQtyToBeConverted_KeyUp);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Location = new System.Drawing.Point(218, 162);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(50, 22);
            this.cmdCancel.StyleController = this.txLayMain;
            this.cmdCancel.TabIndex = 7;
            this.cmdCancel.Text = "&Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // txtNetOpenQty
            // 
            this.txtNetOpenQty.EnableAutoFocus = true;
            this.txtNetOpenQty.Location = new System.Drawing.Point(108, 98);
            this.txtNetOpenQty.Name = "txtNetOpenQty";
            this.txtNetOpenQty.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            this.txtNetOpenQty.Size = new System.Drawing.Size(160, 20);
            this.txtNetOpenQty.StyleController = this.txLayMain;
            this.txtNetOpenQty.TabIndex = 4;
            // 
            // cmbOrderVerb
            // 
            this.cmbOrderVerb.EnableAutoFocus = true;
            this.cmbOrderVerb.Location = new System.Drawing.Point(108, 74);
            this.cmbOrderVerb.Name = "cmbOrderVerb";
            this.cmbOrderVerb.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbOrderVerb.Properties.NullText = "";
            this.cmbOrderVerb.Size = new System.Drawing.Size(160, 20);
            this.cmbOrderVerb.StyleController = this.txLayMain;
            this.cmbOrderVerb.TabIndex = 3;
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(108, 50);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Size = new System.Drawing.Size(160, 20);
            this.cmbInvestor.StyleController = this.txLayMain;
            this.cmbInvestor.TabIndex = 2;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(108, 26);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(160, 20);
            this.cmbExchange.StyleController = this.txLayMain;
            this.cmbExchange.TabIndex = 1;
            // 
            // cmbScript
            // 
            this.cmbScript.AllowNewObject = false;
            this.cmbScript.DataSource = null;
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(108, 2);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Size = new System.Drawing.Size(160, 20);
            this.cmbScript.StyleController = this.txLayMain;
            this.cmbScript.TabIndex = 0;
            // 
            // cmdConvertToDelivery
            // 
            this.cmdConvertToDelivery.Location = new System.Drawing.Point(87, 162);
            this.cmdConvertToDelivery.Name = "cmdConvertToDelivery";
            this.cmdConvertToDelivery.Size = new System.Drawing.Size(127, 22);
            this.cmdConvertToDelivery.StyleController = this.txLayMain;
            this.cmdConvertToDelivery.TabIndex = 6;
            this.cmdConvertToDelivery.Text = "Convert To Delivery";
            this.cmdConvertToDelivery.Click += new System.EventHandler(this.cmdConvertToDelivery_Click);
            // 
            // layGrpMain
            // 
            this.layGrpMain.CustomizationFormText = "layGrpMain";
            this.layGrpMain.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.False;
            this.layGrpMain.GroupBordersVisible = false;
            this.layGrpMain.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange,
            this.layInvestor,
            this.layNetOpenQty,
            this.layScript,
            this.layOrderVerb,
            this.layConvertToDelivery,
            this.layCancel,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layQtyToBeConverted});
            this.layGrpMain.Location = new System.Drawing.Point(0, 0);
            this.layGrpMain.Name = "layGrpMain";
            this.layGrpMain.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layGrpMain.Size = new System.Drawing.Size(270, 186);
            this.layGrpMain.Text = "layGrpMain";
            this.layGrpMain.TextVisible = false;
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 24);
            this.layExchange.MaxSize = new System.Drawing.Size(270, 24);
            this.layExchange.MinSize = new System.Drawing.Size(270, 24);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(270, 24);
            this.layExchange.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layExchange.Text = "Exchange";
            this.layExchange.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layInvestor
            // 
            this.layInvestor.Control = this.cmbInvestor;
            this.layInvestor.CustomizationFormText = "Investor ID";
            this.layInvestor.Location = new System.Drawing.Point(0, 48);
            this.layInvestor.MaxSize = new System.Drawing.Size(270, 24);
            this.layInvestor.MinSize = new System.Drawing.Size(270, 24);
            this.layInvestor.Name = "layInvestor";
            this.layInvestor.Size = new System.Drawing.Size(270, 24);
            this.layInvestor.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layInvestor.Text = "Investor ID";
            this.layInvestor.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layNetOpenQty
            // 
            this.layNetOpenQty.Control = this.txtNetOpenQty;
            this.layNetOpenQty.CustomizationFormText = "Net Open Qty";
            this.layNetOpenQty.Location = new System.Drawing.Point(0, 96);
            this.layNetOpenQty.MaxSize = new System.Drawing.Size(270, 24);
            this.layNetOpenQty.MinSize = new System.Drawing.Size(270, 24);
            this.layNetOpenQty.Name = "layNetOpenQty";
            this.layNetOpenQty.Size = new System.Drawing.Size(270, 24);
            this.layNetOpenQty.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layNetOpenQty.Text = "Net Open Qty";
            this.layNetOpenQty.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layScript
            // 
            this.layScript.Control = this.cmbScript;
            this.layScript.CustomizationFormText = "Symbol";
            this.layScript.Location = new System.Drawing.Point(0, 0);
            this.layScript.MaxSize = new System.Drawing.Size(270, 24);
            this.layScript.MinSize = new System.Drawing.Size(270, 24);
            this.layScript.Name = "layScript";
            this.layScript.Size = new System.Drawing.Size(270, 24);
            this.layScript.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layScript.Text = "Symbol";
            this.layScript.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layOrderVerb
            // 
            this.layOrderVerb.Control = this.cmbOrderVerb;
            this.layOrderVerb.CustomizationFormText = "Order Verb";
            this.layOrderVerb.Location = new System.Drawing.Point(0, 72);
            this.layOrderVerb.MaxSize = new System.Drawing.Size(270, 24);
            this.layOrderVerb.MinSize = new System.Drawing.Size(270, 24);
            this.layOrderVerb.Name = "layOrderVerb";
            this.layOrderVerb.Size = new System.Drawing.Size(270, 24);
            this.layOrderVerb.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layOrderVerb.Text = "Order Verb";
            this.layOrderVerb.TextSize = new System.Drawing.Size(102, 13);
            // 
            // layConvertToDelivery
            // 
            this.layConvertToDelivery.Control = this.cmdConvertToDelivery;
            this.layConvertToDelivery.CustomizationFormText = "layConvertToDelivery";
            this.layConvertToDelivery.Location = new System.Drawing.Point(85, 160);
            this.layConvertToDelivery.MaxSize = new System.Drawing.Size(131, 26);
            this.layConvertToDelivery.MinSize = new System.Drawing.Size(131, 26);
            this.layConvertToDelivery.Name = "layConvertToDelivery";
            this.layConvertToDelivery.Size = new System.Drawing.Size(131, 26);
            this.layConvertToDelivery.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layConvertToDelivery.Text = "layConvertToDelivery";
            this.layConvertToDelivery.TextSize = new System.Drawing.Size(0, 0);
            this.layConvertToDelivery.TextToControlDistance = 0;
            this.layConvertToDelivery.TextVisible = false;
            // 
            // layCancel
            // 
            this.layCancel.Control = this.cmdCancel;
            this.layCancel.CustomizationFormText = "Cancel";
            this.layCancel.Location = new System.Drawing.Point(216, 160);
            this.layCancel.MaxSize = new System.Drawing.Size(54, 26);
            this.layCancel.MinSize = new System.Drawing.Size(54, 26);
            this.layCancel.Name = "layCancel";
            this.layCancel.Size = new System.Drawing.Size(54, 26);
            this.layCancel.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layCancel.Text = "Cancel";
            this.layCancel.TextSize = new System.Drawing.Size(0, 0);
            this.layCancel.TextToControlDistance = 0;
            this.layCancel.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 160);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(85, 26);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(0, 144);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(270, 16);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(270, 16);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(270, 16);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layQtyToBeConverted
            // 
            this.layQtyToBeConverted.Control = this.txtQtyToBeConverted;
            this.layQtyToBeConverted.CustomizationFormText = "Qty To Be Converted";
            this.layQtyToBeConverted.Location = new System.Drawing.Point(0, 120);
            this.layQtyToBeConverted.MaxSize = new System.Drawing.Size(270, 24);
            this.layQtyToBeConverted.MinSize = new System.Drawing.Size(270, 24);
            this.layQtyToBeConverted.Name = "layQtyToBeConverted";
            this.layQtyToBeConverted.Size = new System.Drawing.Size(270, 24);
            this.layQtyToBeConverted.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layQtyToBeConverted.Text = "Qty To Be Converted";
            this.layQtyToBeConverted.TextSize = new System.Drawing.Size(102, 13);
            // 
            // CTOD
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayMain);
            this.Name = "CTOD";
            this.Size = new System.Drawing.Size(270, 186);
            ((System.ComponentModel.ISupportInitialize)(this.txLayMain)).EndInit();
            this.txLayMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtQtyToBeConverted.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNetOpenQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbOrderVerb.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layGrpMain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layNetOpenQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderVerb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layConvertToDelivery)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQtyToBeConverted)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Layout host for every editor and button, and also the StyleController they all share.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayMain;
        private DevExpress.XtraLayout.LayoutControlGroup layGrpMain;
        private FenbeNor.BaseControls.Controls.ScriptCombo cmbScript;
        private DevExpress.XtraLayout.LayoutControlItem layScript;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private DevExpress.XtraLayout.LayoutControlItem layInvestor;
        /// <summary>
        /// Holds the absolute net position set by PopulateData. The convert click reads it back as
        /// the upper bound for the quantity.
        /// </summary>
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtNetOpenQty;
        private FenbeNor.BaseControls.Controls.TxBuySellCombo cmbOrderVerb;
        private DevExpress.XtraLayout.LayoutControlItem layOrderVerb;
        private DevExpress.XtraLayout.LayoutControlItem layNetOpenQty;
        private FenbeNor.BaseControls.Controls.CommandButton cmdConvertToDelivery;
        private DevExpress.XtraLayout.LayoutControlItem layConvertToDelivery;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCancel;
        private DevExpress.XtraLayout.LayoutControlItem layCancel;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        /// <summary>
        /// The only editable field. Its value is the quantity placed on the order as
        /// ConvertedOrderQty.
        /// </summary>
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtQtyToBeConverted;
        private DevExpress.XtraLayout.LayoutControlItem layQtyToBeConverted;

        #endregion

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public CTOD()
        {
            // Builds the layout only. The combos stay unbound, ObjInsMaster stays null and the
            // four outstanding quantities stay zero until PopulateData is called.
            InitializeComponent();
        }
        /// <summary>
        /// COnstructor to Intialize the values of the Control.
        /// </summary>
        /// <param name="Exchnage">Exchnage.</param>
        /// <param name="Investor">Investor.</param>
        /// <param name="Verb">Buy/Sel.</param>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="NetOpenQty">Position for the Symbol.</param>
        /// <param name="QtyConverted">Qty Convert.</param>
        /// <param name="OutstandingBuyTradeQty">OutStanding Buy Transaction.</param>
        /// <param name="OutstandingSellTradeQty">OutStanding Sell Transaction.</param>
        /// <param name="OutstandingBuyOrderQty">OutStanding Buy order.</param>
        /// <param name="OutstandingSellOrderQty">OutStanding Sell order.</param>
        public CTOD(string Exchnage, string Investor, string Verb, string Symbol, string NetOpenQty,
            string QtyConverted, long OutstandingBuyTradeQty, long OutstandingSellTradeQty, long OutstandingBuyOrderQty, long OutstandingSellOrderQty)
        {
            // Any exception from layout, binding or population is logged and swallowed, so the
            // popup can still open with some fields empty.
            try
            {
                InitializeComponent();
                // Binding and population are skipped when the designer hosts the control, so the
                // designer does not need the cache.
                if (!this.DesignMode)
                {
                    // Must run before PopulateData so the combos have their lists loaded before
                    // EditValue is assigned to them.
                    InitControl();
                    this.PopulateData(Exchnage, Investor, Verb, Symbol, NetOpenQty, QtyConverted, OutstandingBuyTradeQty, OutstandingSellTradeQty, OutstandingBuyOrderQty, OutstandingSellOrderQty);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Function Used to Populate the Values Inside the Control When the Control is openned as a Popup window.
        /// </summary>
        /// <param name="Exchnage">Exchnage.</param>
        /// <param name="Investor">Investor.</param>
        /// <param name="Verb">Buy/Sel.</param>
        /// <param name="Symbol">Symbol.</param>
        /// <param name="NetOpenQty">Position for the Symbol.</param>
        /// <param name="QtyConverted">Qty Convert.</param>
        /// <param name="OutstandingBuyTradeQty">OutStanding Buy Transaction.</param>
        /// <param name="OutstandingSellTradeQty">OutStanding Sell Transaction.</param>
        /// <param name="OutstandingBuyOrderQty">OutStanding Buy order.</param>
        /// <param name="OutstandingSellOrderQty">OutStanding Sell order.</param>
        public void PopulateData(string Exchnage, string Investor, string Verb, string Symbol,
            string NetOpenQty, string QtyConverted, long OutstandingBuyTradeQty, long OutstandingSellTradeQty, long OutstandingBuyOrderQty, long OutstandingSellOrderQty)
        {
            // A failure anywhere below is logged and leaves the later fields unset, because
            // assignment stops at the throwing line.
            try
            {
                // Each combo receives the passed value and is then disabled, so the user can
                // change only the quantity.
                this.cmbExchange.EditValue = Exchnage;
                this.cmbExchange.Enabled = false;
                this.cmbInvestor.EditValue = Investor;
                this.cmbInvestor.Enabled = false;
                this.cmbOrderVerb.EditValue = Verb;
                this.cmbOrderVerb.Enabled = false;
                // If the symbol is not cached, ObjInsMaster keeps whatever value it already had.
                // On a first call that value is null, so the next line throws and the catch logs
                // it.
                if (CacheManager.CacheManager.GetInstrumentMaster.ContainsKey(Symbol))
                {
                    ObjInsMaster = CacheManager.CacheManager.GetInstrumentMaster[Symbol];
                    // Sets the quantity box limits from the instrument's exchange product and
                    // unique symbol.
                    txtQtyToBeConverted.SetLimits(this.ObjInsMaster.StockItemData.Exchange_Product, this.ObjInsMaster.StockItemData.UniqueSymbol);
                }
                cmbScript.BindControl(ObjInsMaster.StockItemData.Exchange_Product, "A", "NR");

                // The script combo gets the stock item object itself, not the symbol string.
                this.cmbScript.EditValue = this.ObjInsMaster.StockItemData;
                this.cmbScript.Enabled = false;
                // The sign is dropped, so a short position passed as "-150" shows as 150. Text
                // that is not a number makes long.Parse throw, and the catch handles it.
                this.txtNetOpenQty.EditValue = Math.Abs(long.Parse(NetOpenQty));
                this.txtNetOpenQty.Enabled = false;
                this.txtQtyToBeConverted.EditValue = Math.Abs(long.Parse(QtyConverted));
                // These four values are read only by the convert click and IsOutStandingOrders, to
                // choose the confirmation text.
                _outstandingBuyTradeQty = OutstandingBuyTradeQty;
                _outstandingSellTradeQty = OutstandingSellTradeQty;
                _outstandingBuyOrdQty = OutstandingBuyOrderQty;
                _outstandingSellOrdQty = OutstandingSellOrderQty;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Function Used to bind the Drop downs like Exchange/Investor/OrderVerb.
        /// </summary>
        private void InitControl()
        {
            try
            {
                // Loads the exchange, investor and buy/sell lists that PopulateData later selects
                // from.
                this.cmbExchange.BindControl();
                this.cmbInvestor.BindControl();
                this.cmbOrderVerb.BindControl(null);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Function to Set the Text of the Button to Acpept values either "DL" to convert to Delivery or
        /// CF to convert to Carry Forward.
        /// </summary>
        public string Mode
        {
            // Write-only. Any value other than "DL" sets the carry-forward caption. A null value
            // throws from Equals.
            set
            {
                if (value.Equals("DL"))
                    cmdConvertToDelivery.Text = "Convert to Delivery";
                else
                    cmdConvertToDelivery.Text = "Convert to CF";
            }
        }

        /// <summary>
        /// Button Convert to Delivery Click Event.
        /// Doing the Complete Validation Like Quatity &lt;= Net Open QTy/Handling NON EQity Instruments
        /// Frming a Order of Type CTOD.
        /// Sending to the Calling Module.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdConvertToDelivery_Click(object sender, EventArgs e)
        {
            try
            {
                long quanTobeConverted, netOpenQty;
                string dateValue = null;
                // TryParse leaves 0 on failure, so a non-numeric entry is caught by the
                // zero-or-negative check below.
                long.TryParse(txtQtyToBeConverted.EditValue.ToString(), out quanTobeConverted);
                long.TryParse(txtNetOpenQty.EditValue.ToString(), out netOpenQty);
                // For example, an entry of 0 or -5 shows the warning, puts focus back on the
                // quantity box and returns without closing.
                if (quanTobeConverted <= 0)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Quantity should not be Zero or Negative", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtQtyToBeConverted.Select();
                    txtQtyToBeConverted.Focus();
                    return;
                }
                // Compares against the absolute net open quantity. With a net of 150, an entry of
                // 200 is rejected and an entry of 150 is accepted.
                if (quanTobeConverted > netOpenQty)
                {
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Quantity should be less than Net open Quantity", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    txtQtyToBeConverted.Select();
                    txtQtyToBeConverted.Focus();
                    return;
                }

                DialogResult ret = DialogResult.No;
                string _messageTxt = "";
                string _topMessageTxt = "";
                // An "EQUITY" product gets delivery wording. Every other product gets
                // carry-forward wording, with the same branch structure.
                if (ObjInsMaster.StockItemData.Product == "EQUITY")
                {
                    _topMessageTxt = "Do you Want to Perform Convert to Delivery Operation";
                    // When IsOutStandingOrders is true, at least one trade quantity is nonzero, so
                    // one of the three branches below always sets the text. The branch is chosen
                    // from the trade quantities, while the counts shown in the text come from the
                    // order quantities.
                    if (!IsOutStandingOrders())
                        _messageTxt = _topMessageTxt;
                    else if (_outstandingBuyTradeQty != 0 && _outstandingSellTradeQty != 0)
                        _messageTxt = "You Have  " + _outstandingBuyOrdQty + " Buy And " + _outstandingSellOrdQty + " Sell Outstanding Orders \n\n" + _topMessageTxt;
                    else if (_outstandingSellTradeQty != 0)
                        _messageTxt = "You Have " + _outstandingSellOrdQty + " Outstanding Sell Orders \n\n" + _topMessageTxt;
                    else if (_outstandingBuyTradeQty != 0)
                        _messageTxt = "You Have " + _outstandingBuyOrdQty + " Outstanding Buy Orders \n\n" + _topMessageTxt;

                }
                else
                {
                    _topMessageTxt = "Do you Want to Perform Convert to Carry Forward Operation";
                    if (!IsOutStandingOrders())
                        _messageTxt = _topMessageTxt;
                    else if (_outstandingBuyTradeQty != 0 && _outstandingSellTradeQty != 0)
                        _messageTxt = "You Have  " + _outstandingBuyOrdQty + " Buy And " + _outstandingSellOrdQty + " Sell Outstanding Orders \n\n" + _topMessageTxt;
                    else if (_outstandingSellTradeQty != 0)
                        _messageTxt = "You Have " + _outstandingSellOrdQty + " Outstanding Sell Orders \n\n" + _topMessageTxt;
                    else if (_outstandingBuyTradeQty != 0)
                        _messageTxt = "You Have " + _outstandingBuyOrdQty + " Outstanding Buy Orders \n\n" + _topMessageTxt;
                }
                // A Yes/No question. Only Yes leads to an order being built.
                ret = CacheManager.CacheManager.CustomMessageBox.Show(this, _messageTxt, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                // Both conditions are needed: with no subscriber, the Orders object is never
                // built.
                if (ret == DialogResult.Yes && ProcessCompleted != null)
                {
                    Orders objOrder = new Orders();
                    objOrder.ClientID = this.cmbInvestor.Text;
                    // If the instrument's destination is missing from the exchange dictionary,
                    // ExDestination stays at whatever default Orders gives it.
                    if (CacheManager.CacheManager.ExchangeDictonary.ContainsKey(this.ObjInsMaster.StockItemData.ExDestination))
                    {
                        FenbenorEnum objEnm = CacheManager.CacheManager.ExchangeDictonary[this.ObjInsMaster.StockItemData.ExDestination];
                        objOrder.ExDestination = objEnm.APIValue;
                        objEnm = null;

                    }
                    // The product lookup uses both the destination and the product name. A null
                    // result leaves Product unset.
                    FenbenorEnum objProd = CacheManager.CacheManager.GetProduct(ObjInsMaster.StockItemData.ExDestination, ObjInsMaster.StockItemData.Product);
                    if (objProd != null)
                        objOrder.Product = objProd.APIValue;
                    // CiffCode is "ES" only when the product's API value is "5". Any other value,
                    // including an unset one, gives "NA".
                    if (objOrder.Product == "5")
                        objOrder.CiffCode = "ES";
                    else
                        objOrder.CiffCode = "NA";
                    objOrder.Symbol = this.ObjInsMaster.StockItemData.UniqueSymbolAPI;
                    // "N" is kept only when the combo text is null.
                    objOrder.Side = "N";
                    if (cmbOrderVerb.Text != null)
                    {
                        // Parses the displayed text as an OrderVerb member name and sends its
                        // integer value as the side. Text that matches no member makes Enum.Parse
                        // throw, which the catch logs, and the popup then stays open.
                        int ordVerb = (int)Enum.Parse(typeof(OrderVerb), cmbOrderVerb.Text);
                        objOrder.Side = ordVerb.ToString();
                    }
                    objOrder.ConvertedOrderQty = quanTobeConverted;
                    objOrder.ForcedFlag = "N";
                    // Formats the current local date as yyyyMMdd and stores those eight digits as
                    // a long. The time part is set to zero.
                    dateValue = DateTime.Parse(DateTime.Now.ToString()).ToString("yyyyMMdd");
                    objOrder.LastModifiedDate = long.Parse(dateValue);
                    objOrder.LastModifiedTime = 0;
                    objOrder.APITopic = "CTODACRQ";
                    // Called synchronously, so subscriber code runs before the popup is closed.
                    ProcessCompleted(objOrder, "CTODACRQ");
                }
                // Runs after both Yes and No, so declining the prompt also closes the popup.
                this.DisposeThis();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Function to Check if the OutStanding Order Exists or Not.
        /// </summary>
        /// <returns>True or False.</returns>
        private bool IsOutStandingOrders()
        {
            // Checks only the trade quantities. Outstanding order quantities alone do not count as
            // outstanding here.
            if (_outstandingBuyTradeQty != 0 || _outstandingSellTradeQty != 0)
                return true;
            return false;
        }
        /// <summary>
        /// Button Cancel CLick Event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes the popup without raising ProcessCompleted.
            this.DisposeThis();
        }

        /// <summary>
        /// Diposing the Control if its the Control is a Popup Dispose the Popup ,ie close it.
        /// </summary>
        void DisposeThis()
        {
            try
            {
                // When the control is not hosted in a parent, nothing is closed.
                if (this.Parent != null)
                {
                    // Off the UI thread it waits for the close. On the UI thread it queues the
                    // close with BeginInvoke, so the calling click handler returns before the form
                    // shuts. The parent is cast to TxForm inside the delegate.
                    if (this.Parent.InvokeRequired)
                        this.Parent.Invoke((MethodInvoker)delegate { (this.Parent as TxForm).Close(); });
                    else
                        this.Parent.BeginInvoke((MethodInvoker)delegate { (this.Parent as TxForm).Close(); });
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void txtQtyToBeConverted_EditValueChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Releasing Backspace in the quantity box shows a hint to use the arrow keys instead.
        /// Every other key passes through unchanged.
        /// </summary>
        private void txtQtyToBeConverted_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Back:
                    CacheManager.CacheManager.CustomMessageBox.Show(this, "Press Up Arrow to Increase the Quantity. Press Down Arrow to Decrease the Quantity",
                        "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Marks the key-up event as handled after the hint is dismissed.
                    e.Handled = true;
                    break;
            }
        }
    }
}
