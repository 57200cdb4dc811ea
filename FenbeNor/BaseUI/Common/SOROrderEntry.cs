/*
 * Collects a SOR order through a DevExpress layout of combos and editors, and hands the finished
 * Orders object to the host through OperationCompleted. The constructor lays out the controls.
 * InitControls then binds each combo from CacheManager, loads localized messages, applies the
 * exchange, product, segment, investor and settlor defaults, and hooks the change handlers. A
 * caller arms the panel through SetObject, SwapOrderEntryMode or FillSelectedRow, which set the
 * side, the button caption and the btnText flag. Only then does OrderClick go on from
 * CheckValidations to PopulateObjectData, the max quantity and value prompts, the optional
 * preview, OperationCompleted and ClearFields. The button caption, not a field, carries the side
 * into the order, and CacheManager's static state holds the settings, retained values and investor
 * details shared with the rest of the program.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.DB_Layers;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.UIFocusHelper;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// SOR Order Entry Control.
    /// </summary>
    public class SOROrderEntry : DevExpress.XtraEditors.XtraUserControl
    {
        #region Data Members
        /// <summary>
        /// Container for the designer components that take it in their constructor. Dispose
        /// releases it only on an explicit dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl lcOrderEntry;
        private DevExpress.XtraLayout.LayoutControlGroup lcgOrderEntry;
        /// <summary>
        /// Backing delegate for SelectionChanged. cmbScript_EditValueChanged raises it with this
        /// control and the selected instrument row, which is null when the typed code matches no
        /// row.
        /// </summary>
        private ScriptChanged selectionChanged;
        private double dblprice;
        private double dbltrigprice;
        /// <summary>
        /// Quantity parsed by CheckValidations on each call. TryParse writes 0 on failure, so an
        /// unparsable entry fails the quantity check instead of keeping the value from an earlier
        /// click.
        /// </summary>
        private int IntQty;
        private double IntPrice;
        private FenbeNor.BaseControls.Controls.TxSORTypeCombo cmbSORType;
        private DevExpress.XtraLayout.LayoutControlItem laySORType;

        private FenbeNor.BaseControls.Controls.TxSORTradingCodeCombo cmbScript;
        private FenbeNor.BaseControls.Controls.TxGridControl txSORTradingCodeCombo1View;
        private DevExpress.XtraLayout.LayoutControlItem layTradingCode;
        /// <summary>
        /// Backing delegate for OperationCompleted. It carries placed orders tagged "SOR Order
        /// Requested " and host requests tagged "MarketwatchScriptAdd" or "WEBURLREQ", so
        /// subscribers must check the second argument before treating the first as an order.
        /// </summary>
        private OperationCompeled operationCompleted;
        private FenbeNor.BaseControls.Controls.InvestorCombo cmbInvestor;
        private FenbeNor.BaseControls.Controls.TxGridControl investorCombo1View;
        private DevExpress.XtraLayout.LayoutControlItem layInvestorID;
        private FenbeNor.BaseControls.Controls.TxSORProductCombo cmbProduct;
        private FenbeNor.BaseControls.Controls.TxBuySellCombo cmbBuySell;

        /// <summary>
        /// Side last applied by SetSide or FillSelectedRow. PopulateObjectData reads the side from
        /// the button caption instead, and SetObject can leave the caption different from this
        /// field.
        /// </summary>
        private string Side;
        private DevExpress.XtraLayout.LayoutControlItem layVerb;
        private DevExpress.XtraLayout.LayoutControlItem layProduct;
        private CommandButton btnPlaceOrder;
        private DevExpress.XtraLayout.LayoutControlItem layBuySell;
        /// <summary>
        /// Arming flag for OrderClick. It is compared with the exact text "SOR Order Requested ",
        /// trailing space included, and nothing in this control resets it after an order is sent.
        /// </summary>
        private string btnText;
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private DevExpress.XtraLayout.LayoutControlItem layInvestorName;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtQty;
        private DevExpress.XtraLayout.LayoutControlItem layQty;
        private FenbeNor.BaseControls.Controls.ExchangeCombo cmbExchange;
        private DevExpress.XtraLayout.LayoutControlItem layExchange;
        private FenbeNor.BaseControls.Controls.SegmentCombo cmbSegment;
        private DevExpress.XtraLayout.LayoutControlItem laySegment;
        /// <summary>
        /// Order being built. PopulateObjectData replaces it with a new Orders on every attempt,
        /// including attempts that fail, and RequestOrderObject exposes the same reference.
        /// </summary>
        private FenbeNor.ObjectFactory.Transactional.Orders m_Orders;
        /// <summary>
        /// Overwritten from CacheManager.OrderVerb on each PopulateObjectData call. Its string form
        /// decides whether the side is copied into the order.
        /// </summary>
        private FenbeNor.ObjectFactory.OrderVerb m_OrderVerb;
        private FenbeNor.BaseControls.Controls.PriceTextBox txtProtectionPrice;
        private DevExpress.XtraLayout.LayoutControlItem layProtectPrice;
        /// <summary>
        /// Last instrument row seen by cmbScript_EditValueChanged. It is set to null when the
        /// script text matches no row.
        /// </summary>
        private FenbeNor.ObjectFactory.InstrumentMaster _SelectedScript;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem3;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private FenbeNor.BaseControls.Controls.LinkLabel lblInvestorSearch;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        /// <summary>
        /// True only while SetButtonBackColor runs, so LookAndFeel_StyleChanged acts only on the
        /// style changes raised there.
        /// </summary>
        private bool _readDefaultSettings = false;
        private FenbeNor.BaseControls.Controls.CustodianCombo cmbSettlorID;
        private DevExpress.XtraLayout.LayoutControlItem laySettlorID;
        /// <summary>
        /// Localized message texts loaded once in InitControls. A missing resource leaves null, and
        /// the check that needs the text substitutes a built-in fallback before using it.
        /// </summary>
        private string m_ValidSym;
        private string m_Validqty;
        private string m_typeinvestor;
        private string m_ValidPrice;
        private string m_ValidProduct;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private string m_strOrderDetails;
        private string m_InValidPrice;
        private string m_QuantityGreater;
        private string m_ValueGreater;
        private string m_NotInMultiples;
        #endregion End of data member declaration

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Unhooks the static cache event, which would otherwise keep this control alive after
            // disposal.
            CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
            // Owned components are released only when disposing is true, not on a finalizer pass.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base class then disposes the child controls, including the layout control and
            // the editors it hosts.
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SOROrderEntry));
            this.lcOrderEntry = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbSettlorID = new FenbeNor.BaseControls.Controls.CustodianCombo(this.components);
            this.lblInvestorSearch = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.txtProtectionPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbSegment = new FenbeNor.BaseControls.Controls.SegmentCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.txtQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.cmbProduct = new FenbeNor.BaseControls.Controls.TxSORProductCombo(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.investorCombo1View = new FenbeNor.BaseControls.Controls.TxGridControl();
            this.cmbSORType = new FenbeNor.BaseControls.Controls.TxSORTypeCombo(this.components);
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.btnPlaceOrder = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbBuySell = new FenbeNor.BaseControls.Controls.TxBuySellCombo();
            this.cmbScript = new FenbeNor.BaseControls.Controls.TxSORTradingCodeCombo();
            this.txSORTradingCodeCombo1View = new FenbeNor.BaseControls.Controls.TxGridControl();
            this.layExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgOrderEntry = new DevExpress.XtraLayout.LayoutControlGroup();
            this.laySORType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layTradingCode = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvestorName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layInvestorID = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBuySell = new DevExpress.XtraLayout.LayoutControlItem();
            this.layQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.layVerb = new DevExpress.XtraLayout.LayoutControlItem();
            this.layProtectPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySettlorID = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.lcOrderEntry)).BeginInit();
            this.lcOrderEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlorID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProtectionPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.investorCombo1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSORType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuySell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txSORTradingCodeCombo1View)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOrderEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySORType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTradingCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuySell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layVerb)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProtectPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            this.SuspendLayout();
            // 
            // lcOrderEntry
            // 
            this.lcOrderEntry.AllowCustomizationMenu = false;
            this.lcOrderEntry.Controls.Add(this.cmbSettlorID);
            this.lcOrderEntry.Controls.Add(this.lblInvestorSearch);
            this.lcOrderEntry.Controls.Add(this.txtProtectionPrice);
            this.lcOrderEntry.Controls.Add(this.cmbSegment);
            this.lcOrderEntry.Controls.Add(this.cmbExchange);
            this.lcOrderEntry.Controls.Add(this.txtQty);
            this.lcOrderEntry.Controls.Add(this.cmbProduct);
            this.lcOrderEntry.Controls.Add(this.cmbInvestor);
            this.lcOrderEntry.Controls.Add(this.cmbSORType);
            this.lcOrderEntry.Controls.Add(this.lblInvestorName);
            this.lcOrderEntry.Controls.Add(this.btnPlaceOrder);
            this.lcOrderEntry.Controls.Add(this.cmbBuySell);
            this.lcOrderEntry.Controls.Add(this.cmbScript);
            this.lcOrderEntry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lcOrderEntry.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layExchange});
            this.lcOrderEntry.Location = new System.Drawing.Point(0, 0);
            this.lcOrderEntry.Name = "lcOrderEntry";
            this.lcOrderEntry.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(151, 270, 250, 350);
            this.lcOrderEntry.OptionsFocus.EnableAutoTabOrder = false;
            this.lcOrderEntry.OptionsView.HighlightFocusedItem = true;
            this.lcOrderEntry.Root = this.lcgOrderEntry;
            this.lcOrderEntry.Size = new System.Drawing.Size(1001, 69);
            this.lcOrderEntry.TabIndex = 0;
            this.lcOrderEntry.Text = "txLayoutControl1";
            // 
            // cmbSettlorID
            // 
            this.cmbSettlorID.AllowNewEntry = false;
            this.cmbSettlorID.Cursor = System.Windows.Forms.Cursors.Default;
            this.cmbSettlorID.EnableAutoFocus = true;
            this.cmbSettlorID.Location = new System.Drawing.Point(802, 18);
            this.cmbSettlorID.Name = "cmbSettlorID";
            this.cmbSettlorID.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSettlorID.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbSettlorID.Properties.NullText = "";
            this.cmbSettlorID.Size = new System.Drawing.Size(116, 20);
            this.cmbSettlorID.StyleController = this.lcOrderEntry;
            this.cmbSettlorID.TabIndex = 3;
            // 
            // lblInvestorSearch
            // 
            this.lblInvestorSearch.Appearance.Font = new System.Drawing.Font("Tahoma", 8.5F, System.Drawing.FontStyle.Bold);
            this.lblInvestorSearch.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblInvestorSearch.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lblInvestorSearch.Link = null;
            this.lblInvestorSearch.Location = new System.Drawing.Point(2, 47);
            this.lblInvestorSearch.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(211)))));
            this.lblInvestorSearch.Name = "lblInvestorSearch";
            this.lblInvestorSearch.OpenInAppBrowser = false;
            this.lblInvestorSearch.Size = new System.Drawing.Size(91, 13);
            this.lblInvestorSearch.StyleController = this.lcOrderEntry;
            this.lblInvestorSearch.TabIndex = 22;
            this.lblInvestorSearch.Text = "Investor Search";
            this.lblInvestorSearch.TextAsLink = false;
            this.lblInvestorSearch.Click += new System.EventHandler(this.lblInvestorSearch_Click);
            // 
            // txtProtectionPrice
            // 
            this.txtProtectionPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtProtectionPrice.EnableAutoFocus = true;
            this.txtProtectionPrice.Location = new System.Drawing.Point(577, 18);
            this.txtProtectionPrice.Name = "txtProtectionPrice";
            this.txtProtectionPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtProtectionPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtProtectionPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtProtectionPrice.Size = new System.Drawing.Size(101, 20);
            this.txtProtectionPrice.StyleController = this.lcOrderEntry;
            this.txtProtectionPrice.TabIndex = 1;
            // 
            // cmbSegment
            // 
            this.cmbSegment.EnableAutoFocus = true;
            this.cmbSegment.Location = new System.Drawing.Point(387, 18);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegment.Properties.NullText = "";
            this.cmbSegment.Size = new System.Drawing.Size(96, 20);
            this.cmbSegment.StyleController = this.lcOrderEntry;
            this.cmbSegment.TabIndex = 9;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(2, 18);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(67, 20);
            this.cmbExchange.StyleController = this.lcOrderEntry;
            this.cmbExchange.TabIndex = 4;
            // 
            // txtQty
            // 
            this.txtQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQty.EnableAutoFocus = true;
            this.txtQty.Location = new System.Drawing.Point(487, 18);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQty.Properties.MaxLength = 10;
            this.txtQty.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtQty.Size = new System.Drawing.Size(86, 20);
            this.txtQty.StyleController = this.lcOrderEntry;
            this.txtQty.TabIndex = 0;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(2, 18);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(75, 20);
            this.cmbProduct.StyleController = this.lcOrderEntry;
            this.cmbProduct.TabIndex = 5;
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(682, 18);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Properties.View = this.investorCombo1View;
            this.cmbInvestor.Size = new System.Drawing.Size(116, 20);
            this.cmbInvestor.StyleController = this.lcOrderEntry;
            this.cmbInvestor.TabIndex = 2;
            // 
            // investorCombo1View
            // 
            this.investorCombo1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.investorCombo1View.Name = "investorCombo1View";
            this.investorCombo1View.OptionsFilter.AllowColumnMRUFilterList = false;
            this.investorCombo1View.OptionsFilter.AllowFilterEditor = false;
            this.investorCombo1View.OptionsFilter.AllowMRUFilterList = false;
            this.investorCombo1View.OptionsMenu.EnableColumnMenu = false;
            this.investorCombo1View.OptionsMenu.EnableFooterMenu = false;
            this.investorCombo1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.investorCombo1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.investorCombo1View.OptionsView.ShowGroupPanel = false;
            // 
            // cmbSORType
            // 
            this.cmbSORType.EnableAutoFocus = true;
            this.cmbSORType.Location = new System.Drawing.Point(81, 18);
            this.cmbSORType.Name = "cmbSORType";
            this.cmbSORType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSORType.Properties.NullText = "";
            this.cmbSORType.Size = new System.Drawing.Size(91, 20);
            this.cmbSORType.StyleController = this.lcOrderEntry;
            this.cmbSORType.TabIndex = 6;
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInvestorName.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblInvestorName.Location = new System.Drawing.Point(97, 42);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(701, 25);
            this.lblInvestorName.StyleController = this.lcOrderEntry;
            this.lblInvestorName.TabIndex = 21;
            this.lblInvestorName.Text = "Investor Name";
            // 
            // btnPlaceOrder
            // 
            this.btnPlaceOrder.Appearance.BackColor = System.Drawing.Color.Red;
            this.btnPlaceOrder.Appearance.BackColor2 = System.Drawing.Color.Red;
            this.btnPlaceOrder.Appearance.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btnPlaceOrder.Appearance.Options.UseBackColor = true;
            this.btnPlaceOrder.Appearance.Options.UseForeColor = true;
            this.btnPlaceOrder.Location = new System.Drawing.Point(932, 20);
            this.btnPlaceOrder.Name = "btnPlaceOrder";
            this.btnPlaceOrder.Size = new System.Drawing.Size(67, 22);
            this.btnPlaceOrder.StyleController = this.lcOrderEntry;
            this.btnPlaceOrder.TabIndex = 4;
            this.btnPlaceOrder.Text = "Buy";
            // 
            // cmbBuySell
            // 
            this.cmbBuySell.EditValue = "BUY";
            this.cmbBuySell.EnableAutoFocus = true;
            this.cmbBuySell.Location = new System.Drawing.Point(176, 18);
            this.cmbBuySell.Name = "cmbBuySell";
            this.cmbBuySell.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbBuySell.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBuySell.Properties.DataSource = resources.GetObject("cmbBuySell.Properties.DataSource");
            this.cmbBuySell.Properties.DropDownRows = 2;
            this.cmbBuySell.Properties.NullText = "";
            this.cmbBuySell.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbBuySell.Properties.ShowFooter = false;
            this.cmbBuySell.Properties.ShowHeader = false;
            this.cmbBuySell.Size = new System.Drawing.Size(76, 20);
            this.cmbBuySell.StyleController = this.lcOrderEntry;
            this.cmbBuySell.TabIndex = 7;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Location = new System.Drawing.Point(256, 18);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(126, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Properties.View = this.txSORTradingCodeCombo1View;
            this.cmbScript.Size = new System.Drawing.Size(127, 20);
            this.cmbScript.StyleController = this.lcOrderEntry;
            this.cmbScript.TabIndex = 8;
            // 
            // txSORTradingCodeCombo1View
            // 
            this.txSORTradingCodeCombo1View.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.txSORTradingCodeCombo1View.Name = "txSORTradingCodeCombo1View";
            this.txSORTradingCodeCombo1View.OptionsFilter.AllowColumnMRUFilterList = false;
            this.txSORTradingCodeCombo1View.OptionsFilter.AllowFilterEditor = false;
            this.txSORTradingCodeCombo1View.OptionsFilter.AllowMRUFilterList = false;
            this.txSORTradingCodeCombo1View.OptionsMenu.EnableColumnMenu = false;
            this.txSORTradingCodeCombo1View.OptionsMenu.EnableFooterMenu = false;
            this.txSORTradingCodeCombo1View.OptionsMenu.EnableGroupPanelMenu = false;
            this.txSORTradingCodeCombo1View.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.txSORTradingCodeCombo1View.OptionsView.ShowGroupPanel = false;
            // 
            // layExchange
            // 
            this.layExchange.Control = this.cmbExchange;
            this.layExchange.CustomizationFormText = "Exchange";
            this.layExchange.Location = new System.Drawing.Point(0, 0);
            this.layExchange.Name = "layExchange";
            this.layExchange.Size = new System.Drawing.Size(71, 62);
            this.layExchange.Text = "Exchange";
            this.layExchange.TextLocation = DevExpress.Utils.Locations.Top;
            this.layExchange.TextSize = new System.Drawing.Size(50, 20);
            this.layExchange.TextToControlDistance = 5;
            // 
            // lcgOrderEntry
            // 
            this.lcgOrderEntry.CustomizationFormText = "layoutControlGroup1";
            this.lcgOrderEntry.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.lcgOrderEntry.GroupBordersVisible = false;
            this.lcgOrderEntry.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.laySORType,
            this.layTradingCode,
            this.layProduct,
            this.layInvestorName,
            this.layInvestorID,
            this.layBuySell,
            this.layQty,
            this.laySegment,
            this.layVerb,
            this.layProtectPrice,
            this.emptySpaceItem3,
            this.emptySpaceItem1,
            this.emptySpaceItem2,
            this.layoutControlItem1,
            this.laySettlorID,
            this.emptySpaceItem4});
            this.lcgOrderEntry.Location = new System.Drawing.Point(0, 0);
            this.lcgOrderEntry.Name = "Root";
            this.lcgOrderEntry.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgOrderEntry.Size = new System.Drawing.Size(1001, 69);
            this.lcgOrderEntry.Text = "Root";
            this.lcgOrderEntry.TextVisible = false;
            // 
            // laySORType
            // 
            this.laySORType.Control = this.cmbSORType;
            this.laySORType.CustomizationFormText = "SOR Type";
            this.laySORType.Location = new System.Drawing.Point(79, 0);
            this.laySORType.Name = "laySORType";
            this.laySORType.Size = new System.Drawing.Size(95, 40);
            this.laySORType.Text = "SOR Type";
            this.laySORType.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySORType.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layTradingCode
            // 
            this.layTradingCode.Control = this.cmbScript;
            this.layTradingCode.CustomizationFormText = "Trading Code";
            this.layTradingCode.Location = new System.Drawing.Point(254, 0);
            this.layTradingCode.Name = "layTradingCode";
            this.layTradingCode.Size = new System.Drawing.Size(131, 40);
            this.layTradingCode.Text = "Trading Code";
            this.layTradingCode.TextLocation = DevExpress.Utils.Locations.Top;
            this.layTradingCode.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layProduct
            // 
            this.layProduct.Control = this.cmbProduct;
            this.layProduct.CustomizationFormText = "Product";
            this.layProduct.Location = new System.Drawing.Point(0, 0);
            this.layProduct.Name = "layProduct";
            this.layProduct.Size = new System.Drawing.Size(79, 40);
            this.layProduct.Text = "Product";
            this.layProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProduct.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layInvestorName
            // 
            this.layInvestorName.Control = this.lblInvestorName;
            this.layInvestorName.CustomizationFormText = "layoutControlItem8";
            this.layInvestorName.Location = new System.Drawing.Point(95, 40);
            this.layInvestorName.MinSize = new System.Drawing.Size(88, 17);
            this.layInvestorName.Name = "layInvestorName";
            this.layInvestorName.Size = new System.Drawing.Size(705, 29);
            this.layInvestorName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layInvestorName.Text = "layInvestorName";
            this.layInvestorName.TextSize = new System.Drawing.Size(0, 0);
            this.layInvestorName.TextToControlDistance = 0;
            this.layInvestorName.TextVisible = false;
            // 
            // layInvestorID
            // 
            this.layInvestorID.Control = this.cmbInvestor;
            this.layInvestorID.CustomizationFormText = "Investor ID";
            this.layInvestorID.Location = new System.Drawing.Point(680, 0);
            this.layInvestorID.Name = "layInvestorID";
            this.layInvestorID.Size = new System.Drawing.Size(120, 40);
            this.layInvestorID.Text = "Investor ID";
            this.layInvestorID.TextLocation = DevExpress.Utils.Locations.Top;
            this.layInvestorID.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layBuySell
            // 
            this.layBuySell.Control = this.btnPlaceOrder;
            this.layBuySell.ControlAlignment = System.Drawing.ContentAlignment.TopCenter;
            this.layBuySell.CustomizationFormText = "layoutControlItem7";
            this.layBuySell.Location = new System.Drawing.Point(930, 18);
            this.layBuySell.Name = "layBuySell";
            this.layBuySell.Size = new System.Drawing.Size(71, 26);
            this.layBuySell.Text = "layBuySell";
            this.layBuySell.TextSize = new System.Drawing.Size(0, 0);
            this.layBuySell.TextToControlDistance = 0;
            this.layBuySell.TextVisible = false;
            // 
            // layQty
            // 
            this.layQty.Control = this.txtQty;
            this.layQty.CustomizationFormText = "Qty";
            this.layQty.Location = new System.Drawing.Point(485, 0);
            this.layQty.Name = "layQty";
            this.layQty.Size = new System.Drawing.Size(90, 40);
            this.layQty.Text = "Qty";
            this.layQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.layQty.TextSize = new System.Drawing.Size(75, 13);
            // 
            // laySegment
            // 
            this.laySegment.Control = this.cmbSegment;
            this.laySegment.CustomizationFormText = "Segment";
            this.laySegment.Location = new System.Drawing.Point(385, 0);
            this.laySegment.Name = "laySegment";
            this.laySegment.Size = new System.Drawing.Size(100, 40);
            this.laySegment.Text = "Segment";
            this.laySegment.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySegment.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layVerb
            // 
            this.layVerb.Control = this.cmbBuySell;
            this.layVerb.CustomizationFormText = "Verb";
            this.layVerb.Location = new System.Drawing.Point(174, 0);
            this.layVerb.Name = "layVerb";
            this.layVerb.Size = new System.Drawing.Size(80, 40);
            this.layVerb.Text = "Verb";
            this.layVerb.TextLocation = DevExpress.Utils.Locations.Top;
            this.layVerb.TextSize = new System.Drawing.Size(75, 13);
            // 
            // layProtectPrice
            // 
            this.layProtectPrice.Control = this.txtProtectionPrice;
            this.layProtectPrice.CustomizationFormText = "Protection Price";
            this.layProtectPrice.Location = new System.Drawing.Point(575, 0);
            this.layProtectPrice.Name = "layProtectPrice";
            this.layProtectPrice.Size = new System.Drawing.Size(105, 40);
            this.layProtectPrice.Text = "Protection Price";
            this.layProtectPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layProtectPrice.TextSize = new System.Drawing.Size(75, 13);
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(930, 44);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(71, 25);
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(930, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 18);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 18);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(71, 18);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(920, 0);
            this.emptySpaceItem2.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem2.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(10, 69);
            this.emptySpaceItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblInvestorSearch;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 40);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 7, 2);
            this.layoutControlItem1.Size = new System.Drawing.Size(95, 29);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // laySettlorID
            // 
            this.laySettlorID.Control = this.cmbSettlorID;
            this.laySettlorID.CustomizationFormText = "Sett&lor ID";
            this.laySettlorID.Location = new System.Drawing.Point(800, 0);
            this.laySettlorID.Name = "laySettlorID";
            this.laySettlorID.Size = new System.Drawing.Size(120, 40);
            this.laySettlorID.Text = "Sett&lor ID";
            this.laySettlorID.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySettlorID.TextSize = new System.Drawing.Size(75, 13);
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(800, 40);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(120, 29);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // SOROrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lcOrderEntry);
            this.Name = "SOROrderEntry";
            this.Size = new System.Drawing.Size(1001, 69);
            ((System.ComponentModel.ISupportInitialize)(this.lcOrderEntry)).EndInit();
            this.lcOrderEntry.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlorID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProtectionPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.investorCombo1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSORType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBuySell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txSORTradingCodeCombo1View)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgOrderEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySORType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layTradingCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layInvestorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuySell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layVerb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layProtectPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #region Order Entry Object Events & Interface

        /// <summary>
        /// Gets or Sets the Order Object
        /// </summary>
        public FenbeNor.ObjectFactory.Transactional.Orders RequestOrderObject
        {
            // PopulateObjectData assigns a new Orders to the same field on each click, so a value
            // set here is replaced before any order is placed.
            set { m_Orders = value; }
            get { return m_Orders; }
        }

        /// <summary>
        /// Gets or Sets the Order verb
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FenbeNor.ObjectFactory.OrderVerb OrderVerb
        {
            // PopulateObjectData replaces this value with CacheManager.OrderVerb before reading
            // it, so a value set from outside does not reach the next order.
            set { m_OrderVerb = value; }
            get { return m_OrderVerb; }
        }

        /// <summary>
        /// Selction changed event handler.
        /// </summary>
        public event ScriptChanged SelectionChanged
        {
            add
            {

                // Handlers go straight onto the private delegate so the control can test it for
                // null and invoke it directly.
                selectionChanged += value;

            }
            remove
            {

                selectionChanged -= value;

            }

        }

        /// <summary>
        /// Operation completed event handler.
        /// </summary>
        public event OperationCompeled OperationCompleted
        {
            add
            {

                // Subscribers added here receive both finished orders and host requests from this
                // control.
                operationCompleted += value;

            }
            remove
            {

                operationCompleted -= value;

            }

        }
        #endregion

        #region Methods

        public SOROrderEntry()
        {
            // The controls must exist before InitControls binds them and before the caption is
            // set.
            InitializeComponent();
            // Binding, cache reads and handler hooks are skipped when DesignMode reports true,
            // leaving the designer layout as drawn.
            if (!DesignMode)
            {
                // Side is still null at this point, so the button caption is just "&" until a side
                // is set.
                InitControls();
                // Set Order Entry Window Text
                this.btnPlaceOrder.Text = "&" + Side;
            }
        }

        /// <summary>
        /// Occurs when Active Style change.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            // A failure while reading the settings is logged, and the style change itself still
            // completes.
            try
            {
                // SetButtonBackColor raises this flag around its own look-and-feel changes. Style
                // changes from anywhere else leave the captions and font untouched here.
                if (_readDefaultSettings)
                {
                    // Set Layout Control Item caption font color property.
                    lcgOrderEntry.AppearanceItemCaption.ForeColor = Color.White;
                    Appearance.ForeColor = Color.White;

                    // The font is read afresh from the default settings path on each qualifying
                    // style change, not taken from ApplicationSettings.
                    ApplicationSettingsMaster applicationSettingsMaster = CacheManager.CacheManager.LoadApplicationSettingsDB(CacheManager.CacheManager.GetDefaultAppSettingsPath());
                    Appearance.Font = applicationSettingsMaster.ApplicationFont;

                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// It created for restall the Order Entry layoutsettings
        /// </summary>
        /// <param name="FileName"></param>
        public void RestoreLayout(string FileName)
        {
            // The layout control reads the saved arrangement of its items from the given file.
            lcOrderEntry.RestoreLayoutFromXml(FileName);
        }

        /// <summary>
        /// Initialize the controls and hook up their events.
        /// </summary>
        private void InitControls()
        {
            // One outer try covers all setup. An exception in an early step skips the remaining
            // bindings, defaults and handler hooks, and it is only logged.
            try
            {
                //set the OR theme
                LookAndFeel.UseWindowsXPTheme = true;

                // Hooked once here. It is never unhooked in Dispose.
                LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;

                // Reused for each layout item's caption lookup.
                string strResource = null;
                foreach (DevExpress.XtraLayout.LayoutControlItem item in lcgOrderEntry.Items)
                {
                    // A try for each item keeps one failing lookup from stopping the captions of
                    // the remaining items.
                    try
                    {
                        // Each layout item's caption is looked up by the item's Name. Items
                        // without a resource keep their designer text.
                        strResource = CacheManager.CacheManager.LanguageResource.GetString(item.Name);
                        if (strResource != null)
                            item.Text = strResource;
                    }
                    catch (Exception ex)
                    {
                        Log4FenbeNor.LogError(ex.ToString());
                    }
                }

                // These texts are read before any validation can run. CheckValidations and
                // IsValidQtyLot fall back to built-in wording when a resource is missing.
                m_ValidSym = CacheManager.CacheManager.LanguageResource.GetString("VALID_SYM");
                m_Validqty = CacheManager.CacheManager.LanguageResource.GetString("QTY_VALID");
                m_typeinvestor = CacheManager.CacheManager.LanguageResource.GetString("ENTER_INV_ID");
                m_ValidPrice = CacheManager.CacheManager.LanguageResource.GetString("PRICE_VALID");
                m_ValidProduct = CacheManager.CacheManager.LanguageResource.GetString("VALID_PRODUCT");
                m_strOrderDetails = CacheManager.CacheManager.LanguageResource.GetString("ORD_DETAILS");
                m_InValidPrice = CacheManager.CacheManager.LanguageResource.GetString("PRICE_INVALID");
                m_QuantityGreater = CacheManager.CacheManager.LanguageResource.GetString("ORDER_QTY_GREATER");
                m_ValueGreater = CacheManager.CacheManager.LanguageResource.GetString("ORDER_VALUE_GREATER");
                m_NotInMultiples = CacheManager.CacheManager.LanguageResource.GetString("ORDER_QTY_NOT_MULTIPLES");

                // Disable the Context Menu of the layout control.
                lcOrderEntry.AllowCustomizationMenu = false;

                // Passing true also binds the exchange list, which the default parameter of
                // BindControls skips.
                BindControls(true);

                // Both investor flags are set before BindControl so that the binding sees them.
                cmbInvestor.AllowNewInvestor = true;

                // Insert investor in DB
                cmbInvestor.SendUserNameRequest = true;
                cmbInvestor.BindControl();

                // The SOR type list was bound with "ALL" in BindControls, so a default can now be
                // picked from it.
                cmbSORType.SetDefaultValue();


                // The exchange, product and segment default to the first row of each data source.
                // The segment is set again after it is rebound for the exchange_product key.
                cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
                // Product gets its first row before the segment key is built, because
                // GetExchangeProdKey reads the product text.
                cmbProduct.EditValue = cmbProduct.Properties.GetDataSourceValue(cmbProduct.Properties.ValueMember, 0);
                cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);



                // Bound without a key here. EnableSettlorID and the investor change handler rebind
                // it later with an exchange_product_investor key.
                cmbSettlorID.BindControl();
                // Disabled until SetOEDefaultValues, through EnableSettlorID, decides whether
                // settlor entry applies.
                cmbSettlorID.Enabled = false;

                // BindControls bound the segment before exchange and product had values. The list
                // is rebuilt now with the populated exchange_product key, and its first row is
                // selected again.
                cmbSegment.BindControl(GetExchangeProdKey());
                cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                // Runs after all combos are bound, because it reads the exchange, product and
                // investor selections to choose the segment and the settlor state.
                SetOEDefaultValues();

                // Each handler is removed before it is added, so calling InitControls again never
                // attaches a handler twice.
                CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
                CacheManager.CacheManager.ServerDataRecived += CacheManager_ServerDataRecived;
                // On the first call these handlers are attached only after the defaults above.
                // Setting the buy/sell, investor and script values during setup therefore does not
                // run them.
                cmbBuySell.EditValueChanged -= cmbBuySell_EditValueChanged;
                cmbBuySell.EditValueChanged += cmbBuySell_EditValueChanged;
                cmbInvestor.EditValueChanged -= cmbInvestor_EditValueChanged;
                cmbInvestor.EditValueChanged += cmbInvestor_EditValueChanged;

                cmbScript.EditValueChanged -= cmbScript_EditValueChanged;
                cmbScript.EditValueChanged += cmbScript_EditValueChanged;


                // OrderClick is public virtual, so the button invokes a subclass override when
                // there is one.
                btnPlaceOrder.Click -= OrderClick;
                btnPlaceOrder.Click += OrderClick;

                btnPlaceOrder.LostFocus -= btnPlaceOrder_LostFocus;
                btnPlaceOrder.LostFocus += btnPlaceOrder_LostFocus;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Set given object inside the order entry.
        /// </summary>
        /// <param name="Item"></param>
        public void SetObject(FenbeNor.ObjectFactory.Transactional.Orders Item)
        {
            try
            {
                // A null order is ignored, and the fields keep their current values.
                if (Item != null)
                {
                    // Investor is set first, so its change handler fills the name label. When
                    // settlor entry is on, the handler also rebinds the settlor list using the
                    // exchange and product that were selected before this call.
                    cmbInvestor.EditValue = Item.ClientID;
                    cmbExchange.EditValue = Item.ExDestination;
                    // The product shown depends on the API value found for this exchange and
                    // product pair. A null lookup falls back to the order's own product.
                    FenbenorEnum productAPIValue = FenbeNor.CacheManager.CacheManager.GetProduct(Item.ExDestination, Item.Product);
                    if (productAPIValue != null)
                    {
                        // These API product codes map to the combined FUTOPT and CURFUT entries in
                        // the product combo. Other codes use the order's product unchanged.
                        if (productAPIValue.APIValue == "13")
                        {
                            cmbProduct.EditValue = "FUTOPT";
                        }
                        else if (productAPIValue.APIValue == "4")
                        {
                            cmbProduct.EditValue = "CURFUT";
                        }
                        else
                        {
                            cmbProduct.EditValue = Item.Product;
                        }
                    }
                    else
                    {
                        cmbProduct.EditValue = Item.Product;
                    }

                    //cmbScript
                    cmbScript.EditValue = Item.Symbol;
                    //txtQty
                    txtQty.EditValue = Item.OrderQty;
                    // The order's price is shown in the protection price editor.
                    // PopulateObjectData reads it back as ProtectionPrice and sends Price as 0.
                    txtProtectionPrice.EditValue = Item.Price;
                    // The segment is selected by EditValue from the order's CashMargin.
                    cmbSegment.EditValue = Item.CashMargin;

                    // The combo has no SHORTSELL entry, so it shows SELL. The button keeps
                    // SHORTSELL, and that is the side sent on the next order.
                    if (Item.Side == "SHORTSELL")
                    {
                        cmbBuySell.EditValue = "SELL";
                    }
                    else
                    {
                        cmbBuySell.EditValue = Item.Side;
                    }
                    // Runs after the combo assignment, whose change handler sets the caption from
                    // the combo value. Writing the caption last keeps SHORTSELL on the button
                    // while the combo and the Side field hold SELL.
                    this.btnPlaceOrder.Text = "&" + Item.Side;

                    // Marks the panel as ready to place SOR orders. OrderClick does nothing
                    // without this caption.
                    btnText = "SOR Order Requested ";

                    // Set Button back color
                    SetButtonBackColor(Item.Side);
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Move the focus on when the order button loses it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPlaceOrder_LostFocus(object sender, EventArgs e)
        {
            // Passes focus on from the button to the next tab stop after the active control,
            // wrapping at the end.
            if (ActiveControl != null)
                btnPlaceOrder.SelectNextControl(ActiveControl, true, true, true, true);
        }

        /// <summary>
        /// It evokes, if any data received from server.
        /// </summary>
        /// <param name="Data"></param>
        /// <param name="Topic"></param>
        /// <param name="UID"></param>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            // Exceptions raised while handling a reply are logged and not rethrown to the code
            // that raised the event.
            try
            {
                // Only USERNAMP replies are handled. A reply updates the name label only when it
                // matches the investor currently typed, so replies for earlier entries are
                // ignored.
                if ((Topic != null && Topic == "USERNAMP"))
                {
                    // A null payload is ignored.
                    if (Data != null)
                    {

                        // A payload that is not EQInvesterDetails makes details null. The
                        // dereference then throws and the catch only logs it.
                        EQInvesterDetails details = Data as EQInvesterDetails;
                        // The typed text can be either the investor's code or ID, so a reply that
                        // matches either one is applied to the name label.
                        if (cmbInvestor.Text == details.UserCode || cmbInvestor.Text == details.UserID)
                            CacheManager.CacheManager.SetInvestorName(cmbInvestor, lblInvestorName, Data as EQInvesterDetails);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Bind the controls.
        /// </summary>
        /// <param name="BindExchange"></param>
        private void BindControls(bool BindExchange = false)
        {
            // The exchange list is bound only on the first call. Product is bound to the equity
            // list, and the segment depends on the current exchange_product key.
            if (BindExchange)
                cmbExchange.BindControl();
            // Product choices are bound from the EQUITY set on every call.
            cmbProduct.BindControl("EQUITY");
            // The SOR type list is bound from the "ALL" group.
            cmbSORType.BindControl(new string[] { "ALL" });
            // The data source must be assigned before BindControl, which receives the TradingCode
            // name to bind against.
            cmbScript.DataSource = CacheManager.CacheManager.SORTradingCodeInfo;
            cmbScript.BindControl("TradingCode");
            // Uses whatever exchange and product are selected at the time of the call.
            // InitControls rebinds the segment afterwards, once both have values.
            cmbSegment.BindControl(GetExchangeProdKey());

        }

        /// <summary>
        /// It return exchangeprod key
        /// </summary>
        /// <returns></returns>
        private string GetExchangeProdKey()
        {
            // The key has the form exchange_product, for example "NSE_EQUITY". It is empty while
            // no exchange item is selected.
            if (cmbExchange.SelectedItem != null)
                return (cmbExchange.SelectedItem.DisplayString + "_" + cmbProduct.Text).ToString();
            // Callers pass this empty key straight to the segment binding.
            return "";
        }

        /// <summary>
        /// retain the retaion code.
        /// </summary>
        public void ProcessRetainOfficeCode()
        {
            // Errors are logged. When one occurs, the EnableSettlorID call at the end is skipped.
            try
            {
                // Office-code retention applies only to non-investor logins. The office code is
                // added once as a placeholder investor so the combo can show it.
                if (!CacheManager.CacheManager.IsInvestor)
                {
                    // Non-investor logins always get an editable investor combo, whether or not an
                    // office code is retained.
                    if (!cmbInvestor.Enabled)
                        cmbInvestor.Enabled = true;

                    // Nothing is added or selected unless the retain-office-code setting is on.
                    if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainOfficeCode)
                    {
                        // Falls back to the user's office ID when no office code has been saved
                        // yet.
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode == null)
                        {
                            // The fallback is written back into the shared settings object, so
                            // later reads see the office ID as the saved code.
                            CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode = CacheManager.CacheManager.UserContext.OfficeID;
                        }

                        // Guards the case where the office ID fallback is null as well.
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode != null)
                        {
                            // Add Office ID to CacheManager.
                            EQInvesterDetails invester = new EQInvesterDetails();
                            // The trimmed code serves as both the dictionary key and the
                            // placeholder's UserCode.
                            invester.UserCode = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode.Trim();
                            // The dictionary and the binding list are updated together. The key
                            // check keeps repeated calls from adding the placeholder twice.
                            if (!CacheManager.CacheManager.InvestorDetails.ContainsKey(invester.UserCode))
                            {
                                CacheManager.CacheManager.InvestorDetails.Add(invester.UserCode, invester);
                                CacheManager.CacheManager.InvestorDetailsBinding.Add(invester);

                            }

                            // Once the change handler is attached, this selection also runs
                            // cmbInvestor_EditValueChanged and updates the name label.
                            cmbInvestor.EditValue = CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode;
                        }
                    }

                }
                // Runs for investor logins too, where it disables and blanks the settlor combo.
                EnableSettlorID();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// Populate the information into the obect and returns it.
        /// </summary>
        /// <returns></returns>
        private bool PopulateObjectData()
        {
            // Stays false unless every assignment below completes.
            bool isObjectFilled = false;

            try
            {
                m_Orders = new Orders();
                m_OrderVerb = CacheManager.CacheManager.OrderVerb;
                if (m_Orders != null)
                {
                    // The instrument row behind the typed trading code supplies the symbol, unique
                    // symbol, CIFFCode, and the spread and currency flags.
                    object selectedRowObject = cmbScript.GetSelectedDataRow();
                    InstrumentMaster item = null;
                    if (selectedRowObject != null)
                    {
                        item = (InstrumentMaster)selectedRowObject;
                    }
                    else
                    {
                        // With no instrument row selected, no order is built. The new Orders
                        // object stays in m_Orders, and the caller drops it because the result is
                        // false.
                        return isObjectFilled = false;
                    }
                    // Populate object.
                    m_Orders.ClientOrderID = "Test";
                    // The investor, product and segment combos are dereferenced without null
                    // checks. A missing selection throws, the catch logs it, and the method
                    // returns false, so OrderClick silently does nothing.
                    m_Orders.ClientID = cmbInvestor.SelectedItem.UserCode;
                    m_Orders.NoOfOrderLegs = 0;
                    m_Orders.OrderLegNo = 0;
                    m_Orders.Symbol = item.StockItemData.TradingCode;
                    m_Orders.Product = cmbProduct.SelectedItem.APIValue;
                    m_Orders.UniqueSymbol = item.StockItemData.UniqueSymbol;
                    // The product's API value is compared with the API value of EQUITY. Only
                    // equity orders carry the instrument's CIFFCode, and the others send "NA".
                    if (m_Orders.Product == CacheManager.CacheManager.GetProductEnumAPIValue("EQUITY"))
                    {
                        m_Orders.CiffCode = item.StockItemData.CIFFCode;
                    }
                    else
                    {
                        m_Orders.CiffCode = "NA";
                    }
                    // Exchange destination and order type are sent empty. The exchange combo does
                    // not feed the order.
                    m_Orders.ExDestination = string.Empty;
                    // CashMargin takes the segment's display text, not its EditValue.
                    m_Orders.CashMargin = cmbSegment.SelectedItem.DisplayString;
                    m_Orders.OrderType = string.Empty;
                    // Side comes from the button caption with the mnemonic '&' stripped, so the
                    // caption must be kept in step with the chosen side. SetSide and SetObject
                    // both do this.
                    if (m_OrderVerb.ToString() != "0")
                    {
                        // Reached only when the verb's string form is not "0". Otherwise Side
                        // keeps whatever value the new Orders starts with.
                        if (!string.IsNullOrEmpty(btnPlaceOrder.Text))
                            m_Orders.Side = btnPlaceOrder.Text.Replace("&", string.Empty);
                        else
                            m_Orders.Side = btnPlaceOrder.Text;
                    }
                    // Price is always zero here, so the max-value product in OrderClick is always
                    // zero. Its warning then fires only when MaxOrderValue is zero or negative.
                    m_Orders.Price = 0;
                    m_Orders.StopPrice = 0;
                    m_Orders.MktProtectionPercent = 0;
                    // When called from OrderClick, CheckValidations has already rejected
                    // quantities that do not parse as a positive Int32.
                    m_Orders.OrderQty = CacheManager.CacheManager.GetLongValue(txtQty.EditValue.ToString());
                    m_Orders.MaxFloor = 0;
                    m_Orders.MinQty = 0;
                    m_Orders.ExecInst = string.Empty;
                    // Capacity, time in force and the algorithm order type are fixed values, not
                    // read from any control.
                    m_Orders.OrderCapacity = "I";
                    m_Orders.TimeInForce = "DAY";
                    string expiryDate = null;
                    // Gives today's date as a yyyyMMdd number, for example 20240105 for 5 January
                    // 2024. The same value is stored as ExpiryDate and TransactionDate because
                    // TimeInForce is DAY.
                    expiryDate = System.DateTime.Parse(System.DateTime.Now.ToString()).ToString("yyyyMMdd");
                    m_Orders.ExpiryDate = Convert.ToInt64(expiryDate);
                    // The application type comes from the shared settings.
                    m_Orders.ApplicationType = CacheManager.CacheManager.ApplicationSettings.ApplicationType;
                    m_Orders.PriceViolateOverrideFlag = "N";
                    // The settlor is taken from the combo text, so a typed value that is not in
                    // the list is sent as typed.
                    m_Orders.SettlorID = cmbSettlorID.Text;
                    expiryDate = System.DateTime.Parse(System.DateTime.Now.ToString()).ToString("yyyyMMdd");
                    m_Orders.TransactionDate = Convert.ToInt64(expiryDate);
                    // Transaction time is left at 0.
                    m_Orders.TransactionTime = 0;
                    m_Orders.IsSpreadContract = item.StockItemData.IsSpreadContract;
                    m_Orders.IsCurrency = item.StockItemData.IsCurrency;
                    m_Orders.AlgOrderType = "1";
                    // The SOR type is mapped through the cache to its API value. A null combo
                    // value throws here, and the order is not filled.
                    m_Orders.AlgExecType = CacheManager.CacheManager.GetSORTypeValue(cmbSORType.EditValue.ToString());
                    // The protection price editor starts at decimal zero, so with no entry this
                    // parses to 0.0. Text the current culture cannot parse throws, and the order
                    // is not filled.
                    m_Orders.ProtectionPrice = Convert.ToDouble(txtProtectionPrice.EditValue.ToString());

                    // Only equity instruments update the retained quantity. ClearFields reads it
                    // back when RetainEQOrderQty is set.
                    if (item.StockItemData.Product == "EQUITY")
                    {
                        CacheManager.CacheManager.SORRetainedQty = m_Orders.OrderQty;
                    }
                    isObjectFilled = true;
                }
            }

            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            // False when no instrument was selected and when any step threw.
            return isObjectFilled;
        }

        /// <summary>
        /// Check for validations.
        /// </summary>
        /// <returns></returns>
        public virtual bool CheckValidations()
        {
            // Returned as false from every failing branch and from the catch.
            bool returnValue = false;
            // Parses as Int32, so text beyond int range leaves IntQty at 0, and the quantity check
            // below rejects it.
            if (txtQty.EditValue != null)
                Int32.TryParse(txtQty.EditValue.ToString(), out IntQty);

            string[] strMessage = null;
            try
            {
                // Checks run in order: product, symbol, quantity, then investor. Only the first
                // failure is shown, and focus moves to that field.
                if (cmbProduct.Text == "")
                {
                    // The resource text has the form "message~caption". A fallback is used when
                    // the resource is missing, so Split always yields two parts.
                    if (m_ValidProduct == null) m_ValidProduct = "Select the valid product~Order Entry";
                    strMessage = m_ValidProduct.Split('~');
                    // The message box is owned by this control. The method returns right after it,
                    // so the later checks show nothing.
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strMessage[0], strMessage[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbProduct.Focus();
                    return returnValue;
                }
                else if (cmbScript.Text == "")
                {
                    // Checks the typed text, not the selected row. Text that matches no instrument
                    // passes here, and PopulateObjectData then returns false without a message.
                    if (m_ValidSym == null) m_ValidSym = "Select the valid symbol~Order Entry";
                    strMessage = m_ValidSym.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strMessage[0], strMessage[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbScript.Focus();
                    return returnValue;
                }

                else if (IntQty <= 0)
                {
                    // This message has no '~' part, so it is shown as-is with a fixed caption.
                    if (m_Validqty == null) m_Validqty = "Enter the valid quantity";
                    // Focus moves to the quantity editor after the message.
                    CacheManager.CacheManager.CustomMessageBox.Show(this, m_Validqty, "Order Entry", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    txtQty.Focus();
                    return returnValue;
                }

                else if (cmbInvestor.Text.Trim() == "" || cmbInvestor.Text.Trim() == CacheManager.CacheManager.ApplicationSettings.RetainInformation.OfficeCode)
                {
                    // Also reached when the combo shows the office code placeholder added by
                    // ProcessRetainOfficeCode, so a real investor must be chosen before an order
                    // can pass.
                    if (m_typeinvestor == null) m_typeinvestor = "Select the valid Investor~Order Entry";
                    strMessage = m_typeinvestor.Split('~');
                    CacheManager.CacheManager.CustomMessageBox.Show(this, strMessage[0], strMessage[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    cmbInvestor.Focus();
                    return returnValue;
                }
                else
                {
                    // All four checks passed. The lot-size check in IsValidQtyLot is separate and
                    // is not run here.
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            return returnValue;
        }

        /// <summary>
        /// This event evokes, if somebody press the order button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public virtual void OrderClick(object sender, EventArgs e)
        {
            // Any exception during validation, building or preview is logged, and the entered
            // values remain.
            try
            {

                // Validation runs before the arming check, so an unarmed panel still shows
                // validation messages.
                if (CheckValidations())
                {

                    // btnText is set only by SetObject, SwapOrderEntryMode and FillSelectedRow.
                    // Until one of them has run, a click passes validation but places nothing.
                    if (btnText == "SOR Order Requested ")
                    {
                        // A false result, whether from no instrument row or from a failed step,
                        // ends the click without a message.
                        if ((PopulateObjectData()))
                        {
                            // For Max Order Qty
                            if (CacheManager.CacheManager.ApplicationCache.MaxOrderQty <= m_Orders.OrderQty)
                            {
                                // Reached when the quantity equals or exceeds the limit. With
                                // MaxOrderQty set to 1000, a quantity of 1000 already asks for
                                // confirmation.
                                string strQtyMessage = string.Format("Order Qty is greater than Max Order Qty {0}\nDo you want proceed?", CacheManager.CacheManager.ApplicationCache.MaxOrderQty.ToString(CacheManager.CacheManager.ActiveLanguage.QtyFormat));
                                // Answering No returns before OrderValues is published and leaves
                                // every field as entered.
                                if (CacheManager.CacheManager.CustomMessageBox.Show(this, strQtyMessage, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                {
                                    if (txtQty.Enabled)
                                    {
                                        txtQty.Focus();
                                    }

                                    return;
                                }
                            }

                            // For Max Order Value
                            if (CacheManager.CacheManager.ApplicationCache.MaxOrderValue <= (m_Orders.OrderQty * m_Orders.Price))
                            {
                                // The limit is formatted with the active language's number format.
                                string strValueMessage = string.Format("Order Value is greater than Max Order Value {0}\nDo you want proceed?", CacheManager.CacheManager.ApplicationCache.MaxOrderValue.ToString(CacheManager.CacheManager.ActiveLanguage.NumberFormat));
                                if (CacheManager.CacheManager.CustomMessageBox.Show(this, strValueMessage, "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                                {
                                    if (txtQty.Enabled)
                                    {
                                        txtQty.Focus();
                                    }

                                    return;
                                }
                            }

                            // The order is published to the cache before the preview is shown, so
                            // the preview can read it through OrderValues.
                            CacheManager.CacheManager.OrderValues = m_Orders;



                            // Created on both paths. Without the preview it is never shown and is
                            // only handed to the focus helper.
                            TxForm form = new TxForm();
                            if (CacheManager.CacheManager.ApplicationSettings.EnableOrderPreview)
                            {
                                SOROrderPreview orderPreview = new SOROrderPreview();
                                form.Text = "Order Confirmation";
                                // Starts 40 pixels larger than the preview in each direction, so a
                                // 400×300 preview gives a 440×340 form, before SetControlSize is
                                // called with the SOROrderPreview key.
                                form.Size = new Size(orderPreview.Width + 40, orderPreview.Height + 40);

                                CacheManager.CacheManager.SetControlSize(form, "SOROrderPreview");
                                form.Controls.Add(orderPreview);
                                // KeyPreview routes key presses to the form first, so Escape
                                // reaches form_keyup even while a child control has focus.
                                form.KeyPreview = true;
                                form.KeyUp += new KeyEventHandler(form_keyup);

                                // The preview is a fixed dialog, centred on screen, with no
                                // minimize or maximize box and no taskbar entry.
                                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                                form.MinimizeBox = false;
                                form.MaximizeBox = false;
                                form.StartPosition = FormStartPosition.CenterScreen;
                                form.ShowInTaskbar = false;

                                // ShowDialog must run on the thread that owns UIManagerForm. The
                                // result is read after the modal dialog closes in either branch.
                                if (CacheManager.CacheManager.UIManagerForm.InvokeRequired)
                                    CacheManager.CacheManager.UIManagerForm.Invoke((MethodInvoker)(() => { form.ShowDialog(CacheManager.CacheManager.UIManagerForm); }));

                                else
                                    form.ShowDialog(CacheManager.CacheManager.UIManagerForm);

                                // The OperationCompleted subscribers get the order only when the
                                // preview reports OK. Any other result leaves the fields as
                                // entered.
                                if (orderPreview.m_OrderpreviewResult == DialogResult.OK)
                                {
                                    if (operationCompleted != null)
                                    {
                                        // The tag passed matches btnText, which marks this call as
                                        // a placed order for subscribers.
                                        operationCompleted(m_Orders, "SOR Order Requested ");
                                    }
                                    ClearFields();
                                }
                            }
                            else
                            {
                                // Without the preview, the sector key is stored and the order is
                                // sent only when a subscriber exists, but ClearFields runs either
                                // way.
                                if (operationCompleted != null)
                                {
                                    // Forces the exchange to NSE before the last-entered key is
                                    // stored. The key has the form
                                    // exchange_product_investor|settlor.
                                    cmbExchange.EditValue = "NSE";
                                    // All three selections must resolve. Otherwise the previously
                                    // stored sector key remains.
                                    if (cmbExchange.SelectedItem != null && cmbProduct.SelectedItem != null && cmbInvestor.SelectedItem != null)
                                    {
                                        // Store Last Entered Sector Details
                                        CacheManager.CacheManager.LastEnteredSectorDetails = cmbExchange.SelectedItem.APIValue + "_" + cmbProduct.SelectedItem.DisplayString + "_" + cmbInvestor.SelectedItem.UserCode + "|" + cmbSettlorID.Text;
                                    }
                                    operationCompleted(m_Orders, "SOR Order Requested ");
                                }
                                ClearFields();
                            }
                            // form is never null at this point, so focus handling runs even when
                            // no preview was shown.
                            if (form != null)
                            {
                                ApplicationFocus.ProcessFormClosureFocus(form);
                            }


                        }
                    }

                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// To Check whether Selected Quantity is valid.
        /// </summary>
        /// <returns></returns>
        public virtual bool IsValidQtyLot()
        {
            bool returnValue = false;
            string[] strMessage = null;
            try
            {
                // The lot rule needs the selected instrument. With no row, the method returns
                // false without a message.
                object selectedRowObject = cmbScript.GetSelectedDataRow();
                InstrumentMaster ObjInsMaster = null;
                if (selectedRowObject != null)
                {
                    ObjInsMaster = (InstrumentMaster)selectedRowObject;
                }
                else
                {
                    return returnValue = false;
                }

                // A lot size of 0 means no lot rule, so any quantity passes.
                if (ObjInsMaster.StockItemData.LotSize != 0)
                {

                    long intQuantity = 0;
                    // Parsed as long, unlike the Int32 parse in CheckValidations. A null EditValue
                    // throws here, is logged, and the result stays false.
                    long.TryParse(txtQty.EditValue.ToString(), out intQuantity);

                    // A quantity of 0, or one that does not parse, leaves the result false without
                    // any message.
                    if (intQuantity != 0)
                    {
                        // For example, with a lot size of 50, a quantity of 150 passes and 120 is
                        // rejected because 120 % 50 = 20.
                        if (intQuantity % (ObjInsMaster.StockItemData.LotSize) != 0)
                        {
                            if (m_NotInMultiples == null) m_NotInMultiples = "Quantity is not in multiples of Lot size~DWS";
                            strMessage = m_NotInMultiples.Split('~');
                            CacheManager.CacheManager.CustomMessageBox.Show(this, strMessage[0], strMessage[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            txtQty.Focus();
                            // Focus goes back to the quantity editor so the entry can be
                            // corrected.
                            returnValue = false;
                        }
                        else
                        {
                            returnValue = true;
                        }
                    }
                }
                else
                {
                    returnValue = true;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return returnValue;

        }

        /// <summary>
        /// Clear the information of various fields.
        /// </summary>
        private void ClearFields()
        {
            try
            {
                // Resets the quantity to the next default. Equity uses the retained or configured
                // equity quantity. Derivatives use lot size × configured lots, so a lot size of 25
                // with 2 lots gives 50.
                InstrumentMaster ObjInsMaster = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (ObjInsMaster != null)
                {
                    if (ObjInsMaster.StockItemData.Product == "EQUITY")
                    {
                        if (CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainEQOrderQty)
                        {
                            // SORRetainedQty holds the quantity of the last equity order built by
                            // PopulateObjectData.
                            txtQty.EditValue = CacheManager.CacheManager.SORRetainedQty;
                        }
                        else
                        {
                            // The configured equity quantity is assigned as text.
                            txtQty.EditValue = CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.EquityOrderQty.ToString();
                        }
                    }
                    else
                    {
                        txtQty.EditValue = ObjInsMaster.StockItemData.LotSize * CacheManager.CacheManager.ApplicationSettings.LotsAndQtys.DerivativeOrderLot;
                    }
                }
                // The symbol is cleared after this quantity reset, so the reset still sees the
                // instrument just ordered.
                if (!CacheManager.CacheManager.ApplicationSettings.RetainInformation.RetainSymbol)
                {
                    // Clearing the symbol raises cmbScript_EditValueChanged, which sends
                    // SelectionChanged with a null row.
                    cmbScript.EditValue = null;
                }

                // Investor retention is left to the shared CacheManager helper, which receives the
                // combo.
                CacheManager.CacheManager.ProcessRetainInvesterCode(cmbInvestor);
                // Focus returns to the symbol only when that combo can take input.
                if (cmbScript.Enabled && cmbScript.Visible)
                    cmbScript.Focus();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        #region Event Methods
        /// <summary>
        /// This event evokes, if somebody change the investor combo.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedItem is null when the text matches no known investor. The label is then
                // blanked until a matching USERNAMP reply fills it through
                // CacheManager_ServerDataRecived.
                if (cmbInvestor.SelectedItem != null)
                {
                    // Names longer than 70 characters are cut to 70 and followed by "...". The
                    // full name is kept in the tooltip.
                    if (cmbInvestor.SelectedItem.UserID.Length > 70)
                    {
                        lblInvestorName.ToolTip = cmbInvestor.SelectedItem.UserID;
                        lblInvestorName.Text = string.Format("{0}...", cmbInvestor.SelectedItem.UserID.Substring(0, 70));
                    }
                    else
                    {
                        lblInvestorName.ToolTip = null;
                        lblInvestorName.Text = cmbInvestor.SelectedItem.UserID;
                    }

                    // The settlor list is rebound only when settlor entry is enabled and the
                    // exchange is not BSE. The key has the form exchange API
                    // value_product_investor code.
                    if (cmbSettlorID.Enabled && cmbSettlorID.Visible && cmbExchange.EditValue != null && cmbExchange.EditValue.ToString() != "BSE" && cmbExchange.SelectedItem != null && cmbProduct.SelectedItem != null)
                    {
                        cmbSettlorID.BindControl(cmbExchange.SelectedItem.APIValue + "_" + cmbProduct.SelectedItem.DisplayString + "_" + cmbInvestor.SelectedItem.UserCode);
                    }
                }
                else
                {
                    lblInvestorName.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

        }

        /// <summary>
        /// This event evokes, if somebody change the script information.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbScript_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The row is read once and reused for the SelectionChanged event, which fires even
                // when the selection is null, so subscribers must accept null.
                InstrumentMaster ObjInsMaster = cmbScript.GetSelectedDataRow() as InstrumentMaster;

                string strResourceText = null;
                // The unit price and lot captions go to the virtual SetPriceText and SetQtyText
                // hooks. These do nothing in this class, and a subclass can override them.
                strResourceText = CacheManager.CacheManager.LanguageResource.GetString("UNITPRICE");
                SetPriceText(strResourceText);
                strResourceText = CacheManager.CacheManager.LanguageResource.GetString("LOT");
                SetQtyText(strResourceText);


                // Stored before the SelectionChanged subscribers run, so they can read it.
                _SelectedScript = ObjInsMaster;
                if (selectionChanged != null)
                {
                    // The row is fetched again and cast to BaseObject for the event argument.
                    selectionChanged(this, (BaseObject)cmbScript.GetSelectedDataRow());
                }

                if (ObjInsMaster != null)
                {


                    // Asks the host, through OperationCompleted, to add the chosen symbol to
                    // market watch, keyed by its unique symbol.
                    if (operationCompleted != null)
                    {
                        // A fresh BaseObject carries only the APITopic.
                        BaseObject otherRequest = new BaseObject();
                        otherRequest.APITopic = ObjInsMaster.StockItemData.UniqueSymbol;
                        operationCompleted(otherRequest, "MarketwatchScriptAdd");
                    }
                    // Quantity limits follow the selected instrument's exchange-product key.
                    txtQty.SetLimits(ObjInsMaster.StockItemData.Exchange_Product, ObjInsMaster.StockItemData.UniqueSymbol);
                    // Clearing the local variable does not affect _SelectedScript, which still
                    // holds the row.
                    ObjInsMaster = null;
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }


        }
        #endregion
        /// <summary>
        /// set the button back color accoring to the side.
        /// </summary>
        /// <param name="Side"></param>
        public void SetButtonBackColor(string Side)
        {
            // The flag lets LookAndFeel_StyleChanged reapply the white captions and the
            // application font while the look-and-feel switches below raise StyleChanged. It is
            // reset so that other style changes are ignored.
            _readDefaultSettings = true;
            //set the OR theme
            LookAndFeel.UseWindowsXPTheme = true;
            // With the default look-and-feel off, this control's own LookAndFeel settings apply
            // instead of the application-wide ones.
            LookAndFeel.UseDefaultLookAndFeel = false;
            //Set the Back color acording to the side
            Color color = Color.Transparent;
            // Comparisons are case-sensitive. Any other side leaves the back colour transparent.
            if (Side.Equals("BUY"))
            {
                color = Color.Blue;
            }
            else if (Side.Equals("SELL") || Side.Equals("SHORTSELL"))
            {
                color = Color.Orange;
            }
            // The colour is set on this user control, not on the order button, whose designer
            // appearance stays red.
            this.BackColor = color;


            _readDefaultSettings = false;
        }

        /// <summary>
        /// set the default values like exchnage,product,segment.
        /// </summary>
        public void SetOEDefaultValues()
        {
            // Errors are logged, and the remaining defaults are skipped.
            try
            {
                // Stays null when the exchange or the product has no value. It is then passed as
                // null to SetLimits below.
                string key = null;

                // Runs first, so a retained office code is selected before the settlor and
                // investor retention steps. ProcessRetainOfficeCode also calls EnableSettlorID
                // itself.
                ProcessRetainOfficeCode();

                // A segment stored for the exchange_product key wins. Otherwise the first segment
                // in the list is used.
                if (cmbExchange.EditValue != null && cmbProduct.EditValue != null)
                {
                    // Built from the EditValues of exchange and product, whereas
                    // GetExchangeProdKey uses display text.
                    key = cmbExchange.EditValue.ToString() + "_" + cmbProduct.EditValue.ToString();

                    if (CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings.ContainsKey(key))
                    {
                        // A segment saved for this key in OEDefaultSettings takes priority.
                        OESettingsDetails value = CacheManager.CacheManager.ApplicationSettings.OEDefaultSettings[key];
                        cmbSegment.EditValue = value.Segment;
                    }
                    else
                    {
                        cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                    }
                }
                else
                {
                    cmbSegment.EditValue = cmbSegment.Properties.GetDataSourceValue(cmbSegment.Properties.ValueMember, 0);
                }
                // EnableSettlorID may force the exchange to NSE after the segment key above was
                // built.
                EnableSettlorID();
                // After the settlor setup, the shared helper applies investor retention to the
                // combo.
                CacheManager.CacheManager.ProcessRetainInvesterCode(cmbInvestor);
                InstrumentMaster ObjInsMaster = null;
                ObjInsMaster = cmbScript.GetSelectedDataRow() as InstrumentMaster;
                if (ObjInsMaster != null)
                {
                    // Quantity limits are set only when an instrument row is selected. They use
                    // the settings key, not the instrument's own Exchange_Product as
                    // cmbScript_EditValueChanged does.
                    txtQty.SetLimits(key, ObjInsMaster.StockItemData.UniqueSymbol);
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }


        }

        /// <summary>
        /// Enable or Disable Settlor ID based on setting.
        /// </summary>
        public void EnableSettlorID()
        {
            // Settlor entry needs the setting on and a non-investor login. When enabled it clears
            // any value and forces the exchange to NSE. When disabled the value becomes an empty
            // string, which PopulateObjectData sends as SettlorID.
            if (CacheManager.CacheManager.ApplicationSettings.EnableSettlorID && !CacheManager.CacheManager.IsInvestor)
            {
                cmbSettlorID.Enabled = true;
                cmbSettlorID.EditValue = null;
                cmbExchange.EditValue = "NSE";
                // New entries and a Standard text edit style let the user type a settlor that is
                // not in the list.
                cmbSettlorID.AllowNewEntry = true;
                cmbSettlorID.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
                // Rebinding needs exchange, product and investor selections. Otherwise the earlier
                // list remains.
                if (cmbExchange.SelectedItem != null && cmbProduct.SelectedItem != null && cmbInvestor.SelectedItem != null)
                {
                    cmbSettlorID.BindControl(cmbExchange.SelectedItem.APIValue + "_" + cmbProduct.SelectedItem.DisplayString + "_" + cmbInvestor.SelectedItem.UserCode);
                }
                // The drop-down row count is adjusted after any rebinding.
                cmbSettlorID.AdjustDropDownRows();
            }
            else
            {
                // In this mode, typed entries are refused as well as the combo being disabled.
                cmbSettlorID.AllowNewEntry = false;
                cmbSettlorID.Enabled = false;
                cmbSettlorID.EditValue = string.Empty;
            }
        }

        /// <summary>
        /// Form closure based on escape button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void form_keyup(object sender, KeyEventArgs e)
        {
            try
            {
                // The sender is the preview form that raised KeyUp. Keys other than Escape are
                // ignored.
                if (sender != null)
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        // Escape closes the preview through the shared focus helper. The preview
                        // result is then whatever the preview recorded.
                        ApplicationFocus.ProcessFormClosureFocus(sender);
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Swap the Order Entry mode.
        /// </summary>
        /// <param name="Side"></param>
        /// <returns></returns>
        public bool SwapOrderEntryMode(string Side)
        {
            // Returns false only when an exception is caught, such as one from a null buy/sell
            // value.
            bool retValue = false;
            try
            {

                // Setting the combo to its current value raises no EditValueChanged event, so
                // SetSide is called directly. Otherwise the change handler calls it.
                if (cmbBuySell.EditValue.ToString() == Side)
                {
                    SetSide(Side);
                }
                else
                {
                    //It Caught & Do the Rest
                    cmbBuySell.EditValue = Side;
                }

                // The panel is armed whichever path set the side.
                btnText = "SOR Order Requested ";
                cmbScript.GetSelectedDataRow();
                // Set the Focus to QTY field
                txtQty.Focus();
                retValue = true;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }

            return retValue;
        }

        /// <summary>
        /// Set the price text.
        /// </summary>
        /// <param name="Caption"></param>
        public virtual void SetPriceText(string Caption)
        {
        }

        /// <summary>
        /// Set the Quantity Text.
        /// </summary>
        /// <param name="Caption"></param>
        public virtual void SetQtyText(string Caption)
        {
        }

        /// <summary>
        /// Set the mouse behavior for Qty Text.
        /// </summary>
        public virtual void SetQtyTextFocus()
        {
            // Select and Focus are each attempted only when the editor reports that it can take
            // them.
            if (txtQty.CanSelect)
                txtQty.Select();
            if (txtQty.CanFocus)
                txtQty.Focus();
        }

        /// <summary>
        /// This event evokes, if somebody change the buy/sell option.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmbBuySell_EditValueChanged(object sender, EventArgs e)
        {
            // Throws if the combo value is null. The combo starts with "BUY".
            SetSide(cmbBuySell.EditValue.ToString());
        }

        /// <summary>
        /// Fill the selected row with some information.
        /// </summary>
        /// <param name="ObjInsMaster"></param>
        /// <param name="side"></param>
        public void FillSelectedRow(InstrumentMaster ObjInsMaster, string side, bool flgPopulateQty = false)
        {
            // EnableSettlorID runs before the instrument is applied, so the exchange set from the
            // instrument overrides the NSE it forces.
            this.Side = side;
            EnableSettlorID();
            if (ObjInsMaster != null)
            {
                cmbExchange.EditValue = ObjInsMaster.StockItemData.ExDestination;
                // Setting the trading code raises cmbScript_EditValueChanged, which requests the
                // market watch add and sets the quantity limits for the instrument.
                cmbScript.EditValue = ObjInsMaster.StockItemData.TradingCode;
            }
            // There is no try block here, so a null buy/sell value throws to the caller.
            if (cmbBuySell.EditValue.ToString() == side)
            {
                SetSide(side);
            }
            else
            {
                //It Caught & Do the Rest
                cmbBuySell.EditValue = side;
            }
            // Open popups are closed so that a side switch does not leave a stale drop-down over
            // the panel.
            if (this.cmbScript.IsPopupOpen)
            {
                cmbScript.ClosePopup();
            }
            if (this.cmbInvestor.IsPopupOpen)
            {
                cmbInvestor.ClosePopup();
            }
            if (this.cmbSegment.IsPopupOpen)
            {
                cmbSegment.ClosePopup();
            }
            if (this.cmbSettlorID.IsPopupOpen)
            {
                cmbSettlorID.ClosePopup();
            }
            // Armed last, after the side and the instrument are in place.
            btnText = "SOR Order Requested ";
        }

        /// <summary>
        /// Applies a side to the caption, the background colour and the window title. The buy/sell
        /// change handler calls it, and so do the same-value branches of SwapOrderEntryMode and
        /// FillSelectedRow.
        /// </summary>
        private void SetSide(string side)
        {
            this.Side = side;
            // The '&' prefix marks the button's access key. PopulateObjectData removes it when
            // reading the side back.
            this.btnPlaceOrder.Text = "&" + Side;
            SetButtonBackColor(Side);
            SetSorOETitle(side);

        }
        /// <summary>
        /// Set SOR Order Entry title with Buy/Sell or Mode.
        /// </summary>
        /// <param name="Mode"></param>
        public void SetSorOETitle(string Mode)
        {
            // The title changes only when this control is hosted directly in a TxForm.
            if (TopLevelControl is TxForm)
            {
                ((TopLevelControl as TxForm)).Text = string.Format("{0} {1} {2}", "SOR / Equity Order Entry", "-", Mode.ToUpper());
            }
        }

        /// <summary>
        /// To show investor search page.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lblInvestorSearch_Click(object sender, EventArgs e)
        {
            // Without a subscriber, the click does nothing.
            if (operationCompleted != null)
            {
                BaseObject otherRequest = new BaseObject();
                // The host is asked to open the investor search page, and the request is keyed by
                // menu topic.
                otherRequest.APITopic = "MNU_INVESTORSEARCH";
                // The WEBURLREQ tag tells subscribers that this is a page request, not an order.
                operationCompleted(otherRequest, "WEBURLREQ");
            }
        }

        #endregion

    }
}
