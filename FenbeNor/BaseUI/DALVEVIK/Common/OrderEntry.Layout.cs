/*
 * Builds the order-entry panel by creating its editors, labels and buttons, placing them on one
 * layout control, and wiring click, leave, key and value-change handlers. The transactions group
 * starts collapsed.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.Interfaces;
using DevExpress.Utils;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.UIFocusHelper;
using FenbeNor.BaseUI.DALVEVIK.Properties;
using FenbeNor.BaseUI.Common;
using DevExpress.Utils.Drawing;
using FenbeNor.VersionControler;


namespace FenbeNor.BaseUI.DALVEVIK.Common
{
    public partial class OrderEntry : DevExpress.XtraEditors.XtraUserControl, IOrderEntry
    {
        #region Designer Code

        /// <summary>
        /// The BeginInit/SuspendLayout calls before the settings and the EndInit/ResumeLayout calls
        /// after them let layout run once at the end, so keep new controls inside that bracket.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.emptySpaceItem5 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem6 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.emptySpaceItem7 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControlCustomColor();
            this.txtDirtyPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.chkShortSell = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmbLinkColor = new FenbeNor.BaseControls.Controls.TxLinkControl();
            this.cmdCreateCustodialInvestor = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtHoldings = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txtBuyingPower = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.rtbRemarks = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.chkEffectYield = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.lblEffectiveYield = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblCseFees = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblCommission = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.chkYield = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.lblYield = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmbEffectiveYield = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbYield = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbCommission = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbCseFees = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.lblSide = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblPrice = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblValue = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lblQty = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.chkPrice = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.cmdCompute = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbSettlement = new FenbeNor.BaseControls.Controls.SettlementType(this.components);
            this.OrderEntryHeader = new FenbeNor.BaseUI.Common.OrderEntryHeader();
            this.cmbSegment = new FenbeNor.BaseControls.Controls.SegmentCombo(this.components);
            this.cmbExchange = new FenbeNor.BaseControls.Controls.ExchangeCombo(this.components);
            this.txGrid = new FenbeNor.BaseControls.Controls.TxGrid();
            this.BookSettings = new FenbeNor.BaseUI.Common.HeaderOrderBookSettings();
            this.BookDetails = new FenbeNor.BaseUI.Common.HeaderBookDetails();
            this.txtRefID = new DevExpress.XtraEditors.TextEdit();
            this.btnPlaceOrder = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.txtProtectPercent = new DevExpress.XtraEditors.TextEdit();
            this.txtMinFill = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.txtDisscQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.btnClear = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.btnStockHolding = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbBrokerClient = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdClearInvestorCache = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.cmbInvestor = new FenbeNor.BaseControls.Controls.InvestorCombo(this.components);
            this.txtSettlorID = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtTriggerPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.cmbPriceType = new FenbeNor.BaseControls.Controls.PriceType(this.components);
            this.dtValidityDate = new FenbeNor.BaseControls.Controls.TxDatePicker();
            this.cmbFillType = new FenbeNor.BaseControls.Controls.FillType(this.components);
            this.txtValue = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtPrice = new FenbeNor.BaseControls.Controls.PriceTextBox(this.components);
            this.txtQty = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.cmbSide = new FenbeNor.BaseControls.Controls.TxBuySellCombo();
            this.cmbScript = new FenbeNor.BaseControls.Controls.ScriptCombo();
            this.cmbBoard = new FenbeNor.BaseControls.Controls.BoardCombo(this.components);
            this.cmbProduct = new FenbeNor.BaseControls.Controls.ProductCombo(this.components);
            this.lciExchange = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciOrderEntryHeader = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSettlorID = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSegment = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciCreateCustodian = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciClearInvestorCache = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBrokerClient = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRemarks = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.lciProduct = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBoard = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciSide = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciQuantity = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValue = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciFillType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciValidityDate = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPriceType = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciTriggerPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.lcgTransactions = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciPlaceOrder = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.laySettlementType = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCompute = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem13 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layChkPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciScript = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCmbCseFees = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCmbCommission = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCmbYield = new DevExpress.XtraLayout.LayoutControlItem();
            this.layCmbEffYield = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem3 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.laylblYield = new DevExpress.XtraLayout.LayoutControlItem();
            this.layChkYield = new DevExpress.XtraLayout.LayoutControlItem();
            this.laylblCommission = new DevExpress.XtraLayout.LayoutControlItem();
            this.laylblCseFees = new DevExpress.XtraLayout.LayoutControlItem();
            this.laylblEffYield = new DevExpress.XtraLayout.LayoutControlItem();
            this.layChkEffYield = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem12 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInvestorName = new DevExpress.XtraLayout.LayoutControlItem();
            this.layBuyingPower = new DevExpress.XtraLayout.LayoutControlItem();
            this.layHoldings = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciDisscQty = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciMinFill = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciProtectPerc = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciBrokerRef = new DevExpress.XtraLayout.LayoutControlItem();
            this.layShortSell = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layDirtyPrice = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciStockHolding = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem11 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lciClear = new DevExpress.XtraLayout.LayoutControlItem();
            this.lciInvestor = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem2 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.lnkTradingHolidays = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDirtyPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShortSell.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinkColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbRemarks.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEffectYield.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkYield.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEffectiveYield.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYield.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCommission.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCseFees.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProtectPercent.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinFill.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisscQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBrokerClient.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettlorID.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriggerPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSide.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExchange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOrderEntryHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSettlorID)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSegment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreateCustodian)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClearInvestorCache)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBrokerClient)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRemarks)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSide)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciQuantity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFillType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidityDate)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTriggerPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTransactions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPlaceOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlementType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCompute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChkPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScript)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCmbCseFees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCmbCommission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCmbYield)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCmbEffYield)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laylblYield)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChkYield)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laylblCommission)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laylblCseFees)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laylblEffYield)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChkEffYield)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInvestorName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuyingPower)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHoldings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDisscQty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMinFill)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProtectPerc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBrokerRef)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortSell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDirtyPrice)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStockHolding)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInvestor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).BeginInit();
            this.SuspendLayout();
            // 
            // emptySpaceItem5
            // 
            this.emptySpaceItem5.AllowHotTrack = false;
            this.emptySpaceItem5.CustomizationFormText = "emptySpaceItem5";
            this.emptySpaceItem5.Location = new System.Drawing.Point(214, 177);
            this.emptySpaceItem5.Name = "emptySpaceItem5";
            this.emptySpaceItem5.Size = new System.Drawing.Size(190, 14);
            this.emptySpaceItem5.Text = "emptySpaceItem5";
            this.emptySpaceItem5.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem6
            // 
            this.emptySpaceItem6.AllowHotTrack = false;
            this.emptySpaceItem6.CustomizationFormText = "emptySpaceItem6";
            this.emptySpaceItem6.Location = new System.Drawing.Point(85, 177);
            this.emptySpaceItem6.Name = "emptySpaceItem6";
            this.emptySpaceItem6.Size = new System.Drawing.Size(129, 40);
            this.emptySpaceItem6.Text = "emptySpaceItem6";
            this.emptySpaceItem6.TextSize = new System.Drawing.Size(0, 0);
            // 
            // emptySpaceItem7
            // 
            this.emptySpaceItem7.AllowHotTrack = false;
            this.emptySpaceItem7.CustomizationFormText = "emptySpaceItem7";
            this.emptySpaceItem7.Location = new System.Drawing.Point(291, 205);
            this.emptySpaceItem7.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem7.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem7.Name = "emptySpaceItem7";
            this.emptySpaceItem7.Size = new System.Drawing.Size(10, 26);
            this.emptySpaceItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem7.Text = "emptySpaceItem7";
            this.emptySpaceItem7.TextSize = new System.Drawing.Size(0, 0);
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.txtDirtyPrice);
            this.txLayoutControl1.Controls.Add(this.chkShortSell);
            this.txLayoutControl1.Controls.Add(this.cmbLinkColor);
            this.txLayoutControl1.Controls.Add(this.cmdCreateCustodialInvestor);
            this.txLayoutControl1.Controls.Add(this.txtHoldings);
            this.txLayoutControl1.Controls.Add(this.txtBuyingPower);
            this.txLayoutControl1.Controls.Add(this.rtbRemarks);
            this.txLayoutControl1.Controls.Add(this.chkEffectYield);
            this.txLayoutControl1.Controls.Add(this.lblEffectiveYield);
            this.txLayoutControl1.Controls.Add(this.lblCseFees);
            this.txLayoutControl1.Controls.Add(this.lblCommission);
            this.txLayoutControl1.Controls.Add(this.chkYield);
            this.txLayoutControl1.Controls.Add(this.lblYield);
            this.txLayoutControl1.Controls.Add(this.cmbEffectiveYield);
            this.txLayoutControl1.Controls.Add(this.cmbYield);
            this.txLayoutControl1.Controls.Add(this.cmbCommission);
            this.txLayoutControl1.Controls.Add(this.cmbCseFees);
            this.txLayoutControl1.Controls.Add(this.lblSide);
            this.txLayoutControl1.Controls.Add(this.lblPrice);
            this.txLayoutControl1.Controls.Add(this.lblValue);
            this.txLayoutControl1.Controls.Add(this.lblQty);
            this.txLayoutControl1.Controls.Add(this.chkPrice);
            this.txLayoutControl1.Controls.Add(this.cmdCompute);
            this.txLayoutControl1.Controls.Add(this.cmbSettlement);
            this.txLayoutControl1.Controls.Add(this.OrderEntryHeader);
            this.txLayoutControl1.Controls.Add(this.cmbSegment);
            this.txLayoutControl1.Controls.Add(this.cmbExchange);
            this.txLayoutControl1.Controls.Add(this.txGrid);
            this.txLayoutControl1.Controls.Add(this.BookSettings);
            this.txLayoutControl1.Controls.Add(this.BookDetails);
            this.txLayoutControl1.Controls.Add(this.txtRefID);
            this.txLayoutControl1.Controls.Add(this.btnPlaceOrder);
            this.txLayoutControl1.Controls.Add(this.txtProtectPercent);
            this.txLayoutControl1.Controls.Add(this.txtMinFill);
            this.txLayoutControl1.Controls.Add(this.txtDisscQty);
            this.txLayoutControl1.Controls.Add(this.btnClear);
            this.txLayoutControl1.Controls.Add(this.btnStockHolding);
            this.txLayoutControl1.Controls.Add(this.cmbBrokerClient);
            this.txLayoutControl1.Controls.Add(this.lblInvestorName);
            this.txLayoutControl1.Controls.Add(this.cmdClearInvestorCache);
            this.txLayoutControl1.Controls.Add(this.cmbInvestor);
            this.txLayoutControl1.Controls.Add(this.txtSettlorID);
            this.txLayoutControl1.Controls.Add(this.txtTriggerPrice);
            this.txLayoutControl1.Controls.Add(this.cmbPriceType);
            this.txLayoutControl1.Controls.Add(this.dtValidityDate);
            this.txLayoutControl1.Controls.Add(this.cmbFillType);
            this.txLayoutControl1.Controls.Add(this.txtValue);
            this.txLayoutControl1.Controls.Add(this.txtPrice);
            this.txLayoutControl1.Controls.Add(this.txtQty);
            this.txLayoutControl1.Controls.Add(this.cmbSide);
            this.txLayoutControl1.Controls.Add(this.cmbScript);
            this.txLayoutControl1.Controls.Add(this.cmbBoard);
            this.txLayoutControl1.Controls.Add(this.cmbProduct);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.HiddenItems.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciExchange,
            this.lciOrderEntryHeader,
            this.lciSettlorID,
            this.lciSegment,
            this.lciCreateCustodian,
            this.lciClearInvestorCache,
            this.lciBrokerClient,
            this.layRemarks});
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Margin = new System.Windows.Forms.Padding(4);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(928, 135, 267, 368);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(645, 512);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // txtDirtyPrice
            // 
            this.txtDirtyPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDirtyPrice.EnableAutoFocus = true;
            this.txtDirtyPrice.Location = new System.Drawing.Point(132, 288);
            this.txtDirtyPrice.Name = "txtDirtyPrice";
            this.txtDirtyPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtDirtyPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtDirtyPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtDirtyPrice.Size = new System.Drawing.Size(167, 26);
            this.txtDirtyPrice.StyleController = this.txLayoutControl1;
            this.txtDirtyPrice.TabIndex = 22;
            // 
            // chkShortSell
            // 
            this.chkShortSell.EnableAutoFocus = true;
            this.chkShortSell.Location = new System.Drawing.Point(537, 238);
            this.chkShortSell.Name = "chkShortSell";
            this.chkShortSell.Properties.Caption = "Short Sell";
            this.chkShortSell.Size = new System.Drawing.Size(106, 24);
            this.chkShortSell.StyleController = this.txLayoutControl1;
            this.chkShortSell.TabIndex = 20;
            // 
            // cmbLinkColor
            // 
            this.cmbLinkColor.EditValue = System.Drawing.Color.Empty;
            this.cmbLinkColor.Location = new System.Drawing.Point(597, 24);
            this.cmbLinkColor.Margin = new System.Windows.Forms.Padding(4);
            this.cmbLinkColor.Name = "cmbLinkColor";
            this.cmbLinkColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbLinkColor.Properties.PopupResizeMode = DevExpress.XtraEditors.Controls.ResizeMode.LiveResize;
            this.cmbLinkColor.Properties.ShowColorDialog = false;
            this.cmbLinkColor.Properties.ShowCustomColors = false;
            this.cmbLinkColor.Properties.ShowSystemColors = false;
            this.cmbLinkColor.Size = new System.Drawing.Size(46, 26);
            this.cmbLinkColor.StyleController = this.txLayoutControl1;
            this.cmbLinkColor.TabIndex = 51;
            // 
            // cmdCreateCustodialInvestor
            // 
            this.cmdCreateCustodialInvestor.Location = new System.Drawing.Point(485, 266);
            this.cmdCreateCustodialInvestor.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCreateCustodialInvestor.MaximumSize = new System.Drawing.Size(39, 32);
            this.cmdCreateCustodialInvestor.Name = "cmdCreateCustodialInvestor";
            this.cmdCreateCustodialInvestor.Size = new System.Drawing.Size(39, 20);
            this.cmdCreateCustodialInvestor.StyleController = this.txLayoutControl1;
            this.cmdCreateCustodialInvestor.TabIndex = 19;
            this.cmdCreateCustodialInvestor.ToolTip = "Clear Investors list";
            // 
            // txtHoldings
            // 
            this.txtHoldings.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtHoldings.Location = new System.Drawing.Point(395, 348);
            this.txtHoldings.Margin = new System.Windows.Forms.Padding(4);
            this.txtHoldings.Name = "txtHoldings";
            this.txtHoldings.Size = new System.Drawing.Size(11, 21);
            this.txtHoldings.StyleController = this.txLayoutControl1;
            this.txtHoldings.TabIndex = 50;
            this.txtHoldings.Text = "0";
            // 
            // txtBuyingPower
            // 
            this.txtBuyingPower.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.txtBuyingPower.Location = new System.Drawing.Point(128, 348);
            this.txtBuyingPower.Margin = new System.Windows.Forms.Padding(4);
            this.txtBuyingPower.Name = "txtBuyingPower";
            this.txtBuyingPower.Size = new System.Drawing.Size(60, 21);
            this.txtBuyingPower.StyleController = this.txLayoutControl1;
            this.txtBuyingPower.TabIndex = 49;
            this.txtBuyingPower.Text = "0.0000";
            // 
            // rtbRemarks
            // 
            this.rtbRemarks.EnableAutoFocus = true;
            this.rtbRemarks.Location = new System.Drawing.Point(276, 318);
            this.rtbRemarks.Margin = new System.Windows.Forms.Padding(4);
            this.rtbRemarks.Name = "rtbRemarks";
            this.rtbRemarks.Size = new System.Drawing.Size(183, 26);
            this.rtbRemarks.StyleController = this.txLayoutControl1;
            this.rtbRemarks.TabIndex = 21;
            // 
            // chkEffectYield
            // 
            this.chkEffectYield.EnableAutoFocus = true;
            this.chkEffectYield.Location = new System.Drawing.Point(510, 158);
            this.chkEffectYield.Margin = new System.Windows.Forms.Padding(0);
            this.chkEffectYield.Name = "chkEffectYield";
            this.chkEffectYield.Properties.Caption = "";
            this.chkEffectYield.Size = new System.Drawing.Size(35, 19);
            this.chkEffectYield.StyleController = this.txLayoutControl1;
            this.chkEffectYield.TabIndex = 48;
            this.chkEffectYield.Click += new System.EventHandler(this.chkEffYield_Click);
            // 
            // lblEffectiveYield
            // 
            this.lblEffectiveYield.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblEffectiveYield.Location = new System.Drawing.Point(418, 160);
            this.lblEffectiveYield.Margin = new System.Windows.Forms.Padding(4);
            this.lblEffectiveYield.Name = "lblEffectiveYield";
            this.lblEffectiveYield.Size = new System.Drawing.Size(90, 19);
            this.lblEffectiveYield.StyleController = this.txLayoutControl1;
            this.lblEffectiveYield.TabIndex = 47;
            this.lblEffectiveYield.Text = "  Eff Yield";
            // 
            // lblCseFees
            // 
            this.lblCseFees.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCseFees.Location = new System.Drawing.Point(2, 159);
            this.lblCseFees.Margin = new System.Windows.Forms.Padding(4);
            this.lblCseFees.Name = "lblCseFees";
            this.lblCseFees.Size = new System.Drawing.Size(128, 19);
            this.lblCseFees.StyleController = this.txLayoutControl1;
            this.lblCseFees.TabIndex = 46;
            this.lblCseFees.Text = "  Cse Fees";
            // 
            // lblCommission
            // 
            this.lblCommission.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblCommission.Location = new System.Drawing.Point(134, 159);
            this.lblCommission.Margin = new System.Windows.Forms.Padding(4);
            this.lblCommission.Name = "lblCommission";
            this.lblCommission.Size = new System.Drawing.Size(128, 19);
            this.lblCommission.StyleController = this.txLayoutControl1;
            this.lblCommission.TabIndex = 45;
            this.lblCommission.Text = "  Commission";
            // 
            // chkYield
            // 
            this.chkYield.EnableAutoFocus = true;
            this.chkYield.Location = new System.Drawing.Point(361, 157);
            this.chkYield.Margin = new System.Windows.Forms.Padding(0);
            this.chkYield.Name = "chkYield";
            this.chkYield.Properties.Caption = "";
            this.chkYield.Size = new System.Drawing.Size(55, 19);
            this.chkYield.StyleController = this.txLayoutControl1;
            this.chkYield.TabIndex = 44;
            this.chkYield.Click += new System.EventHandler(this.chkYield_Click);
            // 
            // lblYield
            // 
            this.lblYield.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblYield.Location = new System.Drawing.Point(266, 159);
            this.lblYield.Margin = new System.Windows.Forms.Padding(4);
            this.lblYield.Name = "lblYield";
            this.lblYield.Size = new System.Drawing.Size(93, 19);
            this.lblYield.StyleController = this.txLayoutControl1;
            this.lblYield.TabIndex = 43;
            this.lblYield.Text = "  Yield";
            // 
            // cmbEffectiveYield
            // 
            this.cmbEffectiveYield.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbEffectiveYield.EnableAutoFocus = true;
            this.cmbEffectiveYield.Location = new System.Drawing.Point(418, 183);
            this.cmbEffectiveYield.Margin = new System.Windows.Forms.Padding(0);
            this.cmbEffectiveYield.Name = "cmbEffectiveYield";
            this.cmbEffectiveYield.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbEffectiveYield.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.cmbEffectiveYield.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.cmbEffectiveYield.Size = new System.Drawing.Size(125, 26);
            this.cmbEffectiveYield.StyleController = this.txLayoutControl1;
            this.cmbEffectiveYield.TabIndex = 15;
            // 
            // cmbYield
            // 
            this.cmbYield.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbYield.EnableAutoFocus = true;
            this.cmbYield.Location = new System.Drawing.Point(266, 182);
            this.cmbYield.Margin = new System.Windows.Forms.Padding(4);
            this.cmbYield.Name = "cmbYield";
            this.cmbYield.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbYield.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.cmbYield.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.cmbYield.Size = new System.Drawing.Size(148, 26);
            this.cmbYield.StyleController = this.txLayoutControl1;
            this.cmbYield.TabIndex = 14;
            // 
            // cmbCommission
            // 
            this.cmbCommission.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbCommission.EnableAutoFocus = true;
            this.cmbCommission.Location = new System.Drawing.Point(134, 184);
            this.cmbCommission.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCommission.Name = "cmbCommission";
            this.cmbCommission.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbCommission.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.cmbCommission.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.cmbCommission.Size = new System.Drawing.Size(128, 26);
            this.cmbCommission.StyleController = this.txLayoutControl1;
            this.cmbCommission.TabIndex = 13;
            this.cmbCommission.Leave += new System.EventHandler(this.cmbCommission_Leave);
            // 
            // cmbCseFees
            // 
            this.cmbCseFees.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.cmbCseFees.EnableAutoFocus = true;
            this.cmbCseFees.Location = new System.Drawing.Point(2, 184);
            this.cmbCseFees.Margin = new System.Windows.Forms.Padding(4);
            this.cmbCseFees.Name = "cmbCseFees";
            this.cmbCseFees.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.cmbCseFees.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.cmbCseFees.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.cmbCseFees.Size = new System.Drawing.Size(128, 26);
            this.cmbCseFees.StyleController = this.txLayoutControl1;
            this.cmbCseFees.TabIndex = 12;
            // 
            // lblSide
            // 
            this.lblSide.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblSide.Location = new System.Drawing.Point(2, 54);
            this.lblSide.Margin = new System.Windows.Forms.Padding(4);
            this.lblSide.Name = "lblSide";
            this.lblSide.Size = new System.Drawing.Size(128, 19);
            this.lblSide.StyleController = this.txLayoutControl1;
            this.lblSide.TabIndex = 38;
            this.lblSide.Text = "  Side";
            // 
            // lblPrice
            // 
            this.lblPrice.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblPrice.Location = new System.Drawing.Point(266, 54);
            this.lblPrice.Margin = new System.Windows.Forms.Padding(4);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(93, 19);
            this.lblPrice.StyleController = this.txLayoutControl1;
            this.lblPrice.TabIndex = 37;
            this.lblPrice.Text = "  Price";
            // 
            // lblValue
            // 
            this.lblValue.Location = new System.Drawing.Point(418, 55);
            this.lblValue.Margin = new System.Windows.Forms.Padding(4);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(49, 19);
            this.lblValue.StyleController = this.txLayoutControl1;
            this.lblValue.TabIndex = 36;
            this.lblValue.Text = "  Value";
            // 
            // lblQty
            // 
            this.lblQty.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblQty.Location = new System.Drawing.Point(134, 54);
            this.lblQty.Margin = new System.Windows.Forms.Padding(4);
            this.lblQty.Name = "lblQty";
            this.lblQty.Size = new System.Drawing.Size(128, 19);
            this.lblQty.StyleController = this.txLayoutControl1;
            this.lblQty.TabIndex = 35;
            this.lblQty.Text = "  Qty";
            // 
            // chkPrice
            // 
            this.chkPrice.EnableAutoFocus = true;
            this.chkPrice.Location = new System.Drawing.Point(361, 52);
            this.chkPrice.Margin = new System.Windows.Forms.Padding(0);
            this.chkPrice.Name = "chkPrice";
            this.chkPrice.Properties.Caption = "";
            this.chkPrice.Size = new System.Drawing.Size(55, 19);
            this.chkPrice.StyleController = this.txLayoutControl1;
            this.chkPrice.TabIndex = 34;
            this.chkPrice.Click += new System.EventHandler(this.chkPrice_Click);
            // 
            // cmdCompute
            // 
            this.cmdCompute.Location = new System.Drawing.Point(557, 77);
            this.cmdCompute.Margin = new System.Windows.Forms.Padding(4);
            this.cmdCompute.Name = "cmdCompute";
            this.cmdCompute.Size = new System.Drawing.Size(86, 26);
            this.cmdCompute.StyleController = this.txLayoutControl1;
            this.cmdCompute.TabIndex = 32;
            this.cmdCompute.Text = "Compute";
            // 
            // cmbSettlement
            // 
            this.cmbSettlement.EnableAutoFocus = true;
            this.cmbSettlement.Location = new System.Drawing.Point(266, 24);
            this.cmbSettlement.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSettlement.Name = "cmbSettlement";
            this.cmbSettlement.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSettlement.Properties.NullText = "";
            this.cmbSettlement.Size = new System.Drawing.Size(150, 26);
            this.cmbSettlement.StyleController = this.txLayoutControl1;
            this.cmbSettlement.TabIndex = 2;
            this.cmbSettlement.EditValueChanged += new System.EventHandler(this.cmbSettlement_EditValueChanged);
            // 
            // OrderEntryHeader
            // 
            this.OrderEntryHeader.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.OrderEntryHeader.Appearance.Options.UseBackColor = true;
            this.OrderEntryHeader.Location = new System.Drawing.Point(142, 601);
            this.OrderEntryHeader.Margin = new System.Windows.Forms.Padding(6);
            this.OrderEntryHeader.Name = "OrderEntryHeader";
            this.OrderEntryHeader.Size = new System.Drawing.Size(508, 29);
            this.OrderEntryHeader.TabIndex = 30;
            // 
            // cmbSegment
            // 
            this.cmbSegment.EnableAutoFocus = true;
            this.cmbSegment.Location = new System.Drawing.Point(2, 253);
            this.cmbSegment.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSegment.Name = "cmbSegment";
            this.cmbSegment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSegment.Properties.NullText = "";
            this.cmbSegment.Size = new System.Drawing.Size(130, 26);
            this.cmbSegment.StyleController = this.txLayoutControl1;
            this.cmbSegment.TabIndex = 16;
            // 
            // cmbExchange
            // 
            this.cmbExchange.EnableAutoFocus = true;
            this.cmbExchange.Location = new System.Drawing.Point(130, 626);
            this.cmbExchange.Margin = new System.Windows.Forms.Padding(4);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbExchange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbExchange.Properties.NullText = "";
            this.cmbExchange.Size = new System.Drawing.Size(177, 26);
            this.cmbExchange.StyleController = this.txLayoutControl1;
            this.cmbExchange.TabIndex = 28;
            // 
            // txGrid
            // 
            this.txGrid.Appearance.HorizontalLines = true;
            this.txGrid.Appearance.VerticalLines = true;
            this.txGrid.AutoAdjustRowHeight = true;
            this.txGrid.DataConnection.AllowNew = false;
            this.txGrid.EnableBaloonToolTip = true;
            this.txGrid.EnableLayoutChangeNotification = false;
            this.txGrid.EnableOneTimeSort = false;
            this.txGrid.EnablePattrenNotification = false;
            this.txGrid.EnableToolTip = false;
            this.txGrid.ExportFieldDelimiter = ",";
            this.txGrid.ExportFieldWrapper = "\"";
            this.txGrid.FocusSettings.Mode = Dapfor.Net.Ui.FocusMode.Simple;
            this.txGrid.HeaderAutoStrech = false;
            this.txGrid.HideHeaderMenu = false;
            this.txGrid.HideScroolBars = false;
            this.txGrid.Hierarchy.ButtonBehaviour = Dapfor.Net.Ui.ExpansionButtonBehaviour.FirstFocusedCell;
            this.txGrid.HighlighMode = FenbeNor.ObjectFactory.NotifyMode.NotifyOnlyChanges;
            this.txGrid.Highlighting.Enabled = false;
            this.txGrid.Highlighting.Fading = false;
            this.txGrid.LayoutChanged = false;
            this.txGrid.LayoutChangeWarningCaptionResID = null;
            this.txGrid.LayoutChangeWarningResID = null;
            this.txGrid.LayoutFilePath = null;
            this.txGrid.Location = new System.Drawing.Point(2, 401);
            this.txGrid.Margin = new System.Windows.Forms.Padding(4);
            this.txGrid.MatchType = FenbeNor.ObjectFactory.SearchMatchType.Simple;
            this.txGrid.Name = "txGrid";
            this.txGrid.NotifyRowChange = false;
            this.txGrid.RegularExpression = null;
            this.txGrid.RowChangeNotifyColor = System.Drawing.Color.Empty;
            this.txGrid.SearchField = null;
            this.txGrid.ShowNegative = true;
            this.txGrid.ShowZeroValue = true;
            this.txGrid.Size = new System.Drawing.Size(414, 20);
            this.txGrid.TabIndex = 29;
            this.txGrid.Text = "txGrid1";
            this.txGrid.Threadsafety.AsynchronousUpdates = true;
            this.txGrid.TreatTabAsNextRowNavigation = false;
            // 
            // BookSettings
            // 
            this.BookSettings.Location = new System.Drawing.Point(196, 371);
            this.BookSettings.Margin = new System.Windows.Forms.Padding(4);
            this.BookSettings.MinimumSize = new System.Drawing.Size(121, 26);
            this.BookSettings.Name = "BookSettings";
            this.BookSettings.Size = new System.Drawing.Size(220, 26);
            this.BookSettings.TabIndex = 28;
            // 
            // BookDetails
            // 
            this.BookDetails.Location = new System.Drawing.Point(2, 371);
            this.BookDetails.Margin = new System.Windows.Forms.Padding(4);
            this.BookDetails.Name = "BookDetails";
            this.BookDetails.Size = new System.Drawing.Size(190, 26);
            this.BookDetails.TabIndex = 27;
            // 
            // txtRefID
            // 
            this.txtRefID.Location = new System.Drawing.Point(399, 236);
            this.txtRefID.Margin = new System.Windows.Forms.Padding(4);
            this.txtRefID.Name = "txtRefID";
            this.txtRefID.Size = new System.Drawing.Size(134, 26);
            this.txtRefID.StyleController = this.txLayoutControl1;
            this.txtRefID.TabIndex = 19;
            this.txtRefID.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBrokerRef_KeyDown);
            // 
            // btnPlaceOrder
            // 
            this.btnPlaceOrder.Location = new System.Drawing.Point(557, 144);
            this.btnPlaceOrder.Margin = new System.Windows.Forms.Padding(4);
            this.btnPlaceOrder.Name = "btnPlaceOrder";
            this.btnPlaceOrder.Size = new System.Drawing.Size(86, 66);
            this.btnPlaceOrder.StyleController = this.txLayoutControl1;
            this.btnPlaceOrder.TabIndex = 24;
            this.btnPlaceOrder.Text = "&Submit";
            // 
            // txtProtectPercent
            // 
            this.txtProtectPercent.Location = new System.Drawing.Point(266, 236);
            this.txtProtectPercent.Margin = new System.Windows.Forms.Padding(4);
            this.txtProtectPercent.Name = "txtProtectPercent";
            this.txtProtectPercent.Size = new System.Drawing.Size(129, 26);
            this.txtProtectPercent.StyleController = this.txLayoutControl1;
            this.txtProtectPercent.TabIndex = 18;
            this.txtProtectPercent.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtContraBrokerID_KeyDown);
            // 
            // txtMinFill
            // 
            this.txtMinFill.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtMinFill.EnableAutoFocus = true;
            this.txtMinFill.Location = new System.Drawing.Point(134, 236);
            this.txtMinFill.Margin = new System.Windows.Forms.Padding(4);
            this.txtMinFill.Name = "txtMinFill";
            this.txtMinFill.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtMinFill.Properties.Mask.EditMask = "##,##,##,###";
            this.txtMinFill.Properties.MaxLength = 7;
            this.txtMinFill.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtMinFill.Size = new System.Drawing.Size(128, 26);
            this.txtMinFill.StyleController = this.txLayoutControl1;
            this.txtMinFill.TabIndex = 17;
            // 
            // txtDisscQty
            // 
            this.txtDisscQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDisscQty.EnableAutoFocus = true;
            this.txtDisscQty.Location = new System.Drawing.Point(2, 236);
            this.txtDisscQty.Margin = new System.Windows.Forms.Padding(4);
            this.txtDisscQty.Name = "txtDisscQty";
            this.txtDisscQty.Properties.Increment = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtDisscQty.Properties.Mask.BeepOnError = true;
            this.txtDisscQty.Properties.Mask.EditMask = "##,##,##,###";
            this.txtDisscQty.Properties.Mask.UseMaskAsDisplayFormat = true;
            this.txtDisscQty.Properties.MaxLength = 7;
            this.txtDisscQty.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtDisscQty.Size = new System.Drawing.Size(128, 26);
            this.txtDisscQty.StyleController = this.txLayoutControl1;
            this.txtDisscQty.TabIndex = 16;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(513, 290);
            this.btnClear.Margin = new System.Windows.Forms.Padding(4);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(130, 26);
            this.btnClear.StyleController = this.txLayoutControl1;
            this.btnClear.TabIndex = 26;
            this.btnClear.Text = "Clear";
            // 
            // btnStockHolding
            // 
            this.btnStockHolding.Location = new System.Drawing.Point(400, 290);
            this.btnStockHolding.Margin = new System.Windows.Forms.Padding(4);
            this.btnStockHolding.Name = "btnStockHolding";
            this.btnStockHolding.Size = new System.Drawing.Size(109, 26);
            this.btnStockHolding.StyleController = this.txLayoutControl1;
            this.btnStockHolding.TabIndex = 25;
            this.btnStockHolding.Text = "Stock Holding";
            // 
            // cmbBrokerClient
            // 
            this.cmbBrokerClient.EditValue = "Local-Local";
            this.cmbBrokerClient.Location = new System.Drawing.Point(2, 318);
            this.cmbBrokerClient.Margin = new System.Windows.Forms.Padding(4);
            this.cmbBrokerClient.Name = "cmbBrokerClient";
            this.cmbBrokerClient.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBrokerClient.Properties.Items.AddRange(new object[] {
            "Local-Local",
            "Local-Foreign",
            "Foreign-Foreign"});
            this.cmbBrokerClient.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cmbBrokerClient.Size = new System.Drawing.Size(154, 26);
            this.cmbBrokerClient.StyleController = this.txLayoutControl1;
            this.cmbBrokerClient.TabIndex = 20;
            this.cmbBrokerClient.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmbBrokerClient_KeyDown);
            // 
            // lblInvestorName
            // 
            this.lblInvestorName.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInvestorName.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.lblInvestorName.Location = new System.Drawing.Point(2, 320);
            this.lblInvestorName.Margin = new System.Windows.Forms.Padding(4);
            this.lblInvestorName.Name = "lblInvestorName";
            this.lblInvestorName.Size = new System.Drawing.Size(641, 26);
            this.lblInvestorName.StyleController = this.txLayoutControl1;
            this.lblInvestorName.TabIndex = 31;
            this.lblInvestorName.Text = "Investor ID/Name";
            // 
            // cmdClearInvestorCache
            // 
            this.cmdClearInvestorCache.Location = new System.Drawing.Point(485, 266);
            this.cmdClearInvestorCache.Margin = new System.Windows.Forms.Padding(4);
            this.cmdClearInvestorCache.MaximumSize = new System.Drawing.Size(39, 32);
            this.cmdClearInvestorCache.Name = "cmdClearInvestorCache";
            this.cmdClearInvestorCache.Size = new System.Drawing.Size(39, 20);
            this.cmdClearInvestorCache.StyleController = this.txLayoutControl1;
            this.cmdClearInvestorCache.TabIndex = 19;
            this.cmdClearInvestorCache.ToolTip = "Clear Investors list";
            // 
            // cmbInvestor
            // 
            this.cmbInvestor.ActionObject = null;
            this.cmbInvestor.AllowNewInvestor = false;
            this.cmbInvestor.EnableAutoFocus = true;
            this.cmbInvestor.Location = new System.Drawing.Point(2, 290);
            this.cmbInvestor.Margin = new System.Windows.Forms.Padding(4);
            this.cmbInvestor.Name = "cmbInvestor";
            this.cmbInvestor.Properties.AutoComplete = false;
            this.cmbInvestor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbInvestor.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbInvestor.Properties.NullText = "";
            this.cmbInvestor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbInvestor.Size = new System.Drawing.Size(126, 26);
            this.cmbInvestor.StyleController = this.txLayoutControl1;
            this.cmbInvestor.TabIndex = 21;
            // 
            // txtSettlorID
            // 
            this.txtSettlorID.EnableAutoFocus = true;
            this.txtSettlorID.Location = new System.Drawing.Point(136, 267);
            this.txtSettlorID.Margin = new System.Windows.Forms.Padding(4);
            this.txtSettlorID.Name = "txtSettlorID";
            this.txtSettlorID.Size = new System.Drawing.Size(128, 26);
            this.txtSettlorID.StyleController = this.txLayoutControl1;
            this.txtSettlorID.TabIndex = 17;
            // 
            // txtTriggerPrice
            // 
            this.txtTriggerPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtTriggerPrice.EnableAutoFocus = true;
            this.txtTriggerPrice.Location = new System.Drawing.Point(418, 130);
            this.txtTriggerPrice.Margin = new System.Windows.Forms.Padding(4);
            this.txtTriggerPrice.Name = "txtTriggerPrice";
            this.txtTriggerPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtTriggerPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtTriggerPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtTriggerPrice.Size = new System.Drawing.Size(125, 26);
            this.txtTriggerPrice.StyleController = this.txLayoutControl1;
            this.txtTriggerPrice.TabIndex = 11;
            // 
            // cmbPriceType
            // 
            this.cmbPriceType.EnableAutoFocus = true;
            this.cmbPriceType.Location = new System.Drawing.Point(266, 129);
            this.cmbPriceType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbPriceType.Name = "cmbPriceType";
            this.cmbPriceType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbPriceType.Properties.NullText = "";
            this.cmbPriceType.Size = new System.Drawing.Size(148, 26);
            this.cmbPriceType.StyleController = this.txLayoutControl1;
            this.cmbPriceType.TabIndex = 10;
            // 
            // dtValidityDate
            // 
            this.dtValidityDate.EditValue = null;
            this.dtValidityDate.EnableAutoFocus = true;
            this.dtValidityDate.Location = new System.Drawing.Point(134, 129);
            this.dtValidityDate.Margin = new System.Windows.Forms.Padding(4);
            this.dtValidityDate.Name = "dtValidityDate";
            this.dtValidityDate.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.dtValidityDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dtValidityDate.Properties.DisplayFormat.FormatString = "dd/MM/yyyy";
            this.dtValidityDate.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.dtValidityDate.Properties.Mask.EditMask = "dd/MM/yyyy";
            this.dtValidityDate.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dtValidityDate.Size = new System.Drawing.Size(128, 26);
            this.dtValidityDate.StyleController = this.txLayoutControl1;
            this.dtValidityDate.TabIndex = 9;
            // 
            // cmbFillType
            // 
            this.cmbFillType.EnableAutoFocus = true;
            this.cmbFillType.Location = new System.Drawing.Point(2, 129);
            this.cmbFillType.Margin = new System.Windows.Forms.Padding(4);
            this.cmbFillType.Name = "cmbFillType";
            this.cmbFillType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFillType.Properties.NullText = "";
            this.cmbFillType.Size = new System.Drawing.Size(128, 26);
            this.cmbFillType.StyleController = this.txLayoutControl1;
            this.cmbFillType.TabIndex = 8;
            // 
            // txtValue
            // 
            this.txtValue.EnableAutoFocus = true;
            this.txtValue.Location = new System.Drawing.Point(418, 78);
            this.txtValue.Margin = new System.Windows.Forms.Padding(4);
            this.txtValue.Name = "txtValue";
            this.txtValue.Properties.DisplayFormat.FormatString = "#,#0.00";
            this.txtValue.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.txtValue.Size = new System.Drawing.Size(125, 26);
            this.txtValue.StyleController = this.txLayoutControl1;
            this.txtValue.TabIndex = 7;
            // 
            // txtPrice
            // 
            this.txtPrice.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtPrice.EnableAutoFocus = true;
            this.txtPrice.Location = new System.Drawing.Point(266, 77);
            this.txtPrice.Margin = new System.Windows.Forms.Padding(4);
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtPrice.Properties.Increment = new decimal(new int[] {
            5,
            0,
            0,
            131072});
            this.txtPrice.Properties.MaxValue = new decimal(new int[] {
            2147483647,
            0,
            0,
            0});
            this.txtPrice.Size = new System.Drawing.Size(148, 26);
            this.txtPrice.StyleController = this.txLayoutControl1;
            this.txtPrice.TabIndex = 6;
            // 
            // txtQty
            // 
            this.txtQty.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtQty.EnableAutoFocus = true;
            this.txtQty.Location = new System.Drawing.Point(134, 77);
            this.txtQty.Margin = new System.Windows.Forms.Padding(4);
            this.txtQty.Name = "txtQty";
            this.txtQty.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtQty.Properties.MaxLength = 10;
            this.txtQty.Properties.MaxValue = new decimal(new int[] {
            1410065407,
            2,
            0,
            0});
            this.txtQty.Size = new System.Drawing.Size(128, 26);
            this.txtQty.StyleController = this.txLayoutControl1;
            this.txtQty.TabIndex = 5;
            // 
            // cmbSide
            // 
            this.cmbSide.EditValue = "BUY";
            this.cmbSide.EnableAutoFocus = true;
            this.cmbSide.Location = new System.Drawing.Point(2, 77);
            this.cmbSide.Margin = new System.Windows.Forms.Padding(4);
            this.cmbSide.Name = "cmbSide";
            this.cmbSide.Properties.BestFitMode = DevExpress.XtraEditors.Controls.BestFitMode.BestFitResizePopup;
            this.cmbSide.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbSide.Properties.DropDownRows = 2;
            this.cmbSide.Properties.NullText = "";
            this.cmbSide.Properties.PopupFormMinSize = new System.Drawing.Size(10, 10);
            this.cmbSide.Properties.ShowFooter = false;
            this.cmbSide.Properties.ShowHeader = false;
            this.cmbSide.Size = new System.Drawing.Size(128, 26);
            this.cmbSide.StyleController = this.txLayoutControl1;
            this.cmbSide.TabIndex = 4;
            // 
            // cmbScript
            // 
            this.cmbScript.EnableAutoFocus = true;
            this.cmbScript.Exchange = null;
            this.cmbScript.Location = new System.Drawing.Point(420, 24);
            this.cmbScript.Margin = new System.Windows.Forms.Padding(4);
            this.cmbScript.Name = "cmbScript";
            this.cmbScript.Properties.AutoComplete = false;
            this.cmbScript.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbScript.Properties.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.cmbScript.Properties.NullText = "";
            this.cmbScript.Properties.PopupFormSize = new System.Drawing.Size(172, 20);
            this.cmbScript.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.cmbScript.Size = new System.Drawing.Size(173, 26);
            this.cmbScript.StyleController = this.txLayoutControl1;
            this.cmbScript.TabIndex = 3;
            // 
            // cmbBoard
            // 
            this.cmbBoard.EnableAutoFocus = true;
            this.cmbBoard.Location = new System.Drawing.Point(134, 24);
            this.cmbBoard.Margin = new System.Windows.Forms.Padding(4);
            this.cmbBoard.Name = "cmbBoard";
            this.cmbBoard.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbBoard.Properties.NullText = "";
            this.cmbBoard.Size = new System.Drawing.Size(128, 26);
            this.cmbBoard.StyleController = this.txLayoutControl1;
            this.cmbBoard.TabIndex = 1;
            // 
            // cmbProduct
            // 
            this.cmbProduct.EnableAutoFocus = true;
            this.cmbProduct.Location = new System.Drawing.Point(2, 24);
            this.cmbProduct.Margin = new System.Windows.Forms.Padding(4);
            this.cmbProduct.Name = "cmbProduct";
            this.cmbProduct.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbProduct.Properties.NullText = "";
            this.cmbProduct.Size = new System.Drawing.Size(128, 26);
            this.cmbProduct.StyleController = this.txLayoutControl1;
            this.cmbProduct.TabIndex = 0;
            // 
            // lciExchange
            // 
            this.lciExchange.Control = this.cmbExchange;
            this.lciExchange.CustomizationFormText = "Exchange";
            this.lciExchange.Location = new System.Drawing.Point(0, 426);
            this.lciExchange.Name = "lciExchange";
            this.lciExchange.Size = new System.Drawing.Size(207, 24);
            this.lciExchange.Text = "Exchange";
            this.lciExchange.TextSize = new System.Drawing.Size(50, 20);
            this.lciExchange.TextToControlDistance = 5;
            // 
            // lciOrderEntryHeader
            // 
            this.lciOrderEntryHeader.Control = this.OrderEntryHeader;
            this.lciOrderEntryHeader.CustomizationFormText = "OrderEntryHeader";
            this.lciOrderEntryHeader.Location = new System.Drawing.Point(0, 409);
            this.lciOrderEntryHeader.Name = "lciOrderEntryHeader";
            this.lciOrderEntryHeader.Size = new System.Drawing.Size(436, 24);
            this.lciOrderEntryHeader.Text = "OrderEntryHeader";
            this.lciOrderEntryHeader.TextSize = new System.Drawing.Size(50, 20);
            this.lciOrderEntryHeader.TextToControlDistance = 5;
            // 
            // lciSettlorID
            // 
            this.lciSettlorID.Control = this.txtSettlorID;
            this.lciSettlorID.CustomizationFormText = "Settlor ID";
            this.lciSettlorID.Location = new System.Drawing.Point(89, 165);
            this.lciSettlorID.MaxSize = new System.Drawing.Size(89, 40);
            this.lciSettlorID.MinSize = new System.Drawing.Size(89, 40);
            this.lciSettlorID.Name = "lciSettlorID";
            this.lciSettlorID.Size = new System.Drawing.Size(89, 40);
            this.lciSettlorID.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciSettlorID.Text = "  Settlor ID";
            this.lciSettlorID.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciSettlorID.TextSize = new System.Drawing.Size(85, 13);
            this.lciSettlorID.TextToControlDistance = 5;
            // 
            // lciSegment
            // 
            this.lciSegment.Control = this.cmbSegment;
            this.lciSegment.CustomizationFormText = "Segment";
            this.lciSegment.Location = new System.Drawing.Point(0, 229);
            this.lciSegment.Name = "lciSegment";
            this.lciSegment.Size = new System.Drawing.Size(134, 52);
            this.lciSegment.Text = "  Segment";
            this.lciSegment.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciSegment.TextSize = new System.Drawing.Size(85, 13);
            this.lciSegment.TextToControlDistance = 5;
            // 
            // lciCreateCustodian
            // 
            this.lciCreateCustodian.Control = this.cmdCreateCustodialInvestor;
            this.lciCreateCustodian.CustomizationFormText = "layoutControlItem4";
            this.lciCreateCustodian.Location = new System.Drawing.Point(483, 264);
            this.lciCreateCustodian.Name = "lciCreateCustodian";
            this.lciCreateCustodian.Size = new System.Drawing.Size(43, 24);
            this.lciCreateCustodian.Text = "lciCreateCustodian";
            this.lciCreateCustodian.TextSize = new System.Drawing.Size(0, 0);
            this.lciCreateCustodian.TextToControlDistance = 0;
            this.lciCreateCustodian.TextVisible = false;
            // 
            // lciClearInvestorCache
            // 
            this.lciClearInvestorCache.Control = this.cmdClearInvestorCache;
            this.lciClearInvestorCache.CustomizationFormText = "lciClearInvestorCache";
            this.lciClearInvestorCache.Location = new System.Drawing.Point(483, 264);
            this.lciClearInvestorCache.Name = "lciClearInvestorCache";
            this.lciClearInvestorCache.Size = new System.Drawing.Size(162, 24);
            this.lciClearInvestorCache.Text = "lciClearInvestorCache";
            this.lciClearInvestorCache.TextSize = new System.Drawing.Size(0, 0);
            this.lciClearInvestorCache.TextToControlDistance = 0;
            this.lciClearInvestorCache.TextVisible = false;
            // 
            // lciBrokerClient
            // 
            this.lciBrokerClient.Control = this.cmbBrokerClient;
            this.lciBrokerClient.CustomizationFormText = "Broker Client";
            this.lciBrokerClient.Location = new System.Drawing.Point(0, 294);
            this.lciBrokerClient.Name = "lciBrokerClient";
            this.lciBrokerClient.Size = new System.Drawing.Size(158, 52);
            this.lciBrokerClient.Text = "  Broker Client";
            this.lciBrokerClient.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciBrokerClient.TextSize = new System.Drawing.Size(125, 19);
            this.lciBrokerClient.TextToControlDistance = 5;
            // 
            // layRemarks
            // 
            this.layRemarks.Control = this.rtbRemarks;
            this.layRemarks.CustomizationFormText = "Remarks";
            this.layRemarks.Location = new System.Drawing.Point(274, 294);
            this.layRemarks.Name = "layRemarks";
            this.layRemarks.Size = new System.Drawing.Size(187, 52);
            this.layRemarks.Text = "Remarks";
            this.layRemarks.TextLocation = DevExpress.Utils.Locations.Top;
            this.layRemarks.TextSize = new System.Drawing.Size(125, 19);
            this.layRemarks.TextToControlDistance = 5;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.lciProduct,
            this.lciBoard,
            this.lciSide,
            this.lciQuantity,
            this.lciPrice,
            this.lciValue,
            this.lciFillType,
            this.lciValidityDate,
            this.lciPriceType,
            this.lciTriggerPrice,
            this.lcgTransactions,
            this.lciPlaceOrder,
            this.emptySpaceItem4,
            this.laySettlementType,
            this.layCompute,
            this.emptySpaceItem13,
            this.layChkPrice,
            this.lciScript,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem5,
            this.layoutControlItem9,
            this.layCmbCseFees,
            this.layCmbCommission,
            this.layCmbYield,
            this.layCmbEffYield,
            this.emptySpaceItem3,
            this.laylblYield,
            this.layChkYield,
            this.laylblCommission,
            this.laylblCseFees,
            this.laylblEffYield,
            this.layChkEffYield,
            this.emptySpaceItem12,
            this.layoutControlItem6,
            this.lciInvestorName,
            this.layBuyingPower,
            this.layHoldings,
            this.lciDisscQty,
            this.lciMinFill,
            this.lciProtectPerc,
            this.lciBrokerRef,
            this.layShortSell,
            this.emptySpaceItem1,
            this.layDirtyPrice,
            this.lciStockHolding,
            this.emptySpaceItem11,
            this.lciClear,
            this.lciInvestor,
            this.emptySpaceItem2});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(645, 512);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // lciProduct
            // 
            this.lciProduct.Control = this.cmbProduct;
            this.lciProduct.CustomizationFormText = "Product";
            this.lciProduct.Location = new System.Drawing.Point(0, 0);
            this.lciProduct.Name = "lciProduct";
            this.lciProduct.Size = new System.Drawing.Size(132, 52);
            this.lciProduct.Text = "  Product";
            this.lciProduct.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciProduct.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciBoard
            // 
            this.lciBoard.Control = this.cmbBoard;
            this.lciBoard.CustomizationFormText = "Board";
            this.lciBoard.Location = new System.Drawing.Point(132, 0);
            this.lciBoard.Name = "lciBoard";
            this.lciBoard.Size = new System.Drawing.Size(132, 52);
            this.lciBoard.Text = "  Board";
            this.lciBoard.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciBoard.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciSide
            // 
            this.lciSide.Control = this.cmbSide;
            this.lciSide.CustomizationFormText = "Side";
            this.lciSide.Location = new System.Drawing.Point(0, 75);
            this.lciSide.Name = "lciSide";
            this.lciSide.Size = new System.Drawing.Size(132, 30);
            this.lciSide.Text = "Side";
            this.lciSide.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciSide.TextSize = new System.Drawing.Size(0, 0);
            this.lciSide.TextToControlDistance = 0;
            this.lciSide.TextVisible = false;
            // 
            // lciQuantity
            // 
            this.lciQuantity.Control = this.txtQty;
            this.lciQuantity.CustomizationFormText = "Quantity";
            this.lciQuantity.Location = new System.Drawing.Point(132, 75);
            this.lciQuantity.Name = "lciQuantity";
            this.lciQuantity.Size = new System.Drawing.Size(132, 30);
            this.lciQuantity.Text = "Quantity";
            this.lciQuantity.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciQuantity.TextSize = new System.Drawing.Size(0, 0);
            this.lciQuantity.TextToControlDistance = 0;
            this.lciQuantity.TextVisible = false;
            // 
            // lciPrice
            // 
            this.lciPrice.Control = this.txtPrice;
            this.lciPrice.CustomizationFormText = "Price";
            this.lciPrice.Location = new System.Drawing.Point(264, 75);
            this.lciPrice.Name = "lciPrice";
            this.lciPrice.Size = new System.Drawing.Size(152, 30);
            this.lciPrice.Text = "Price";
            this.lciPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciPrice.TextSize = new System.Drawing.Size(0, 0);
            this.lciPrice.TextToControlDistance = 0;
            this.lciPrice.TextVisible = false;
            // 
            // lciValue
            // 
            this.lciValue.Control = this.txtValue;
            this.lciValue.CustomizationFormText = "Value";
            this.lciValue.Location = new System.Drawing.Point(416, 76);
            this.lciValue.Name = "lciValue";
            this.lciValue.Size = new System.Drawing.Size(129, 30);
            this.lciValue.Text = "Value";
            this.lciValue.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciValue.TextSize = new System.Drawing.Size(0, 0);
            this.lciValue.TextToControlDistance = 0;
            this.lciValue.TextVisible = false;
            // 
            // lciFillType
            // 
            this.lciFillType.Control = this.cmbFillType;
            this.lciFillType.CustomizationFormText = "Fill Type";
            this.lciFillType.Location = new System.Drawing.Point(0, 105);
            this.lciFillType.Name = "lciFillType";
            this.lciFillType.Size = new System.Drawing.Size(132, 52);
            this.lciFillType.Text = "  Fill Type";
            this.lciFillType.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciFillType.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciValidityDate
            // 
            this.lciValidityDate.Control = this.dtValidityDate;
            this.lciValidityDate.CustomizationFormText = "Validity Date";
            this.lciValidityDate.Location = new System.Drawing.Point(132, 105);
            this.lciValidityDate.Name = "lciValidityDate";
            this.lciValidityDate.Size = new System.Drawing.Size(132, 52);
            this.lciValidityDate.Text = "  Validity Date";
            this.lciValidityDate.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciValidityDate.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciPriceType
            // 
            this.lciPriceType.Control = this.cmbPriceType;
            this.lciPriceType.CustomizationFormText = "Price Type";
            this.lciPriceType.Location = new System.Drawing.Point(264, 105);
            this.lciPriceType.Name = "lciPriceType";
            this.lciPriceType.Size = new System.Drawing.Size(152, 52);
            this.lciPriceType.Text = "  Price Type";
            this.lciPriceType.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciPriceType.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciTriggerPrice
            // 
            this.lciTriggerPrice.Control = this.txtTriggerPrice;
            this.lciTriggerPrice.CustomizationFormText = "Trigger Price";
            this.lciTriggerPrice.Location = new System.Drawing.Point(416, 106);
            this.lciTriggerPrice.Name = "lciTriggerPrice";
            this.lciTriggerPrice.Size = new System.Drawing.Size(129, 52);
            this.lciTriggerPrice.Text = "  Trigger Price";
            this.lciTriggerPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciTriggerPrice.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lcgTransactions
            // 
            this.lcgTransactions.CustomizationFormText = "Transactions ...";
            this.lcgTransactions.ExpandButtonVisible = true;
            this.lcgTransactions.Expanded = false;
            this.lcgTransactions.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3});
            this.lcgTransactions.Location = new System.Drawing.Point(0, 369);
            this.lcgTransactions.Name = "lcgTransactions";
            this.lcgTransactions.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.lcgTransactions.Size = new System.Drawing.Size(645, 34);
            this.lcgTransactions.Text = "Transactions ...";
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.txGrid;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(418, 24);
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.BookDetails;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(194, 30);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(194, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(194, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.BookSettings;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(194, 0);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(224, 30);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // lciPlaceOrder
            // 
            this.lciPlaceOrder.Control = this.btnPlaceOrder;
            this.lciPlaceOrder.CustomizationFormText = "lciPlaceOrder";
            this.lciPlaceOrder.Location = new System.Drawing.Point(555, 142);
            this.lciPlaceOrder.MinSize = new System.Drawing.Size(54, 26);
            this.lciPlaceOrder.Name = "lciPlaceOrder";
            this.lciPlaceOrder.Size = new System.Drawing.Size(90, 70);
            this.lciPlaceOrder.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciPlaceOrder.Text = "lciPlaceOrder";
            this.lciPlaceOrder.TextSize = new System.Drawing.Size(0, 0);
            this.lciPlaceOrder.TextToControlDistance = 0;
            this.lciPlaceOrder.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.AllowHotTrack = false;
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(555, 52);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(90, 23);
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // laySettlementType
            // 
            this.laySettlementType.Control = this.cmbSettlement;
            this.laySettlementType.CustomizationFormText = "Settlement Type";
            this.laySettlementType.Location = new System.Drawing.Point(264, 0);
            this.laySettlementType.Name = "laySettlementType";
            this.laySettlementType.Size = new System.Drawing.Size(154, 52);
            this.laySettlementType.Text = "  Settlement Type";
            this.laySettlementType.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySettlementType.TextSize = new System.Drawing.Size(125, 19);
            // 
            // layCompute
            // 
            this.layCompute.Control = this.cmdCompute;
            this.layCompute.CustomizationFormText = "layoutControlItem4";
            this.layCompute.Location = new System.Drawing.Point(555, 75);
            this.layCompute.Name = "layCompute";
            this.layCompute.Size = new System.Drawing.Size(90, 30);
            this.layCompute.Text = "layCompute";
            this.layCompute.TextSize = new System.Drawing.Size(0, 0);
            this.layCompute.TextToControlDistance = 0;
            this.layCompute.TextVisible = false;
            // 
            // emptySpaceItem13
            // 
            this.emptySpaceItem13.AllowHotTrack = false;
            this.emptySpaceItem13.CustomizationFormText = "emptySpaceItem13";
            this.emptySpaceItem13.Location = new System.Drawing.Point(555, 105);
            this.emptySpaceItem13.Name = "emptySpaceItem13";
            this.emptySpaceItem13.Size = new System.Drawing.Size(90, 37);
            this.emptySpaceItem13.Text = "emptySpaceItem13";
            this.emptySpaceItem13.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layChkPrice
            // 
            this.layChkPrice.Control = this.chkPrice;
            this.layChkPrice.CustomizationFormText = "layoutControlItem6";
            this.layChkPrice.Location = new System.Drawing.Point(361, 52);
            this.layChkPrice.MinSize = new System.Drawing.Size(1, 18);
            this.layChkPrice.Name = "layChkPrice";
            this.layChkPrice.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layChkPrice.Size = new System.Drawing.Size(55, 23);
            this.layChkPrice.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layChkPrice.Text = "layChkPrice";
            this.layChkPrice.TextSize = new System.Drawing.Size(0, 0);
            this.layChkPrice.TextToControlDistance = 0;
            this.layChkPrice.TextVisible = false;
            // 
            // lciScript
            // 
            this.lciScript.Control = this.cmbScript;
            this.lciScript.CustomizationFormText = "Symbol";
            this.lciScript.Location = new System.Drawing.Point(418, 0);
            this.lciScript.Name = "lciScript";
            this.lciScript.Size = new System.Drawing.Size(177, 52);
            this.lciScript.Text = "  Symbol";
            this.lciScript.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciScript.TextSize = new System.Drawing.Size(125, 19);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.lblQty;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(132, 52);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(132, 23);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lblValue;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(416, 52);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 3, 2);
            this.layoutControlItem8.Size = new System.Drawing.Size(129, 24);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.lblPrice;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(264, 52);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(97, 23);
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.lblSide;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 52);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(132, 23);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // layCmbCseFees
            // 
            this.layCmbCseFees.Control = this.cmbCseFees;
            this.layCmbCseFees.CustomizationFormText = "CseFees";
            this.layCmbCseFees.Location = new System.Drawing.Point(0, 180);
            this.layCmbCseFees.Name = "layCmbCseFees";
            this.layCmbCseFees.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layCmbCseFees.Size = new System.Drawing.Size(132, 32);
            this.layCmbCseFees.Text = "  Cse Fees";
            this.layCmbCseFees.TextLocation = DevExpress.Utils.Locations.Top;
            this.layCmbCseFees.TextSize = new System.Drawing.Size(0, 0);
            this.layCmbCseFees.TextToControlDistance = 0;
            this.layCmbCseFees.TextVisible = false;
            // 
            // layCmbCommission
            // 
            this.layCmbCommission.Control = this.cmbCommission;
            this.layCmbCommission.CustomizationFormText = "Commission";
            this.layCmbCommission.Location = new System.Drawing.Point(132, 180);
            this.layCmbCommission.Name = "layCmbCommission";
            this.layCmbCommission.Padding = new DevExpress.XtraLayout.Utils.Padding(2, 2, 4, 2);
            this.layCmbCommission.Size = new System.Drawing.Size(132, 32);
            this.layCmbCommission.Text = "  Commission";
            this.layCmbCommission.TextLocation = DevExpress.Utils.Locations.Top;
            this.layCmbCommission.TextSize = new System.Drawing.Size(0, 0);
            this.layCmbCommission.TextToControlDistance = 0;
            this.layCmbCommission.TextVisible = false;
            // 
            // layCmbYield
            // 
            this.layCmbYield.Control = this.cmbYield;
            this.layCmbYield.CustomizationFormText = "Yield";
            this.layCmbYield.Location = new System.Drawing.Point(264, 180);
            this.layCmbYield.Name = "layCmbYield";
            this.layCmbYield.Size = new System.Drawing.Size(152, 32);
            this.layCmbYield.Text = "  Yield";
            this.layCmbYield.TextLocation = DevExpress.Utils.Locations.Top;
            this.layCmbYield.TextSize = new System.Drawing.Size(0, 0);
            this.layCmbYield.TextToControlDistance = 0;
            this.layCmbYield.TextVisible = false;
            // 
            // layCmbEffYield
            // 
            this.layCmbEffYield.Control = this.cmbEffectiveYield;
            this.layCmbEffYield.CustomizationFormText = "Effective Yield";
            this.layCmbEffYield.Location = new System.Drawing.Point(416, 181);
            this.layCmbEffYield.Name = "layCmbEffYield";
            this.layCmbEffYield.Size = new System.Drawing.Size(129, 31);
            this.layCmbEffYield.Text = "Effective Yield";
            this.layCmbEffYield.TextLocation = DevExpress.Utils.Locations.Top;
            this.layCmbEffYield.TextSize = new System.Drawing.Size(0, 0);
            this.layCmbEffYield.TextToControlDistance = 0;
            this.layCmbEffYield.TextVisible = false;
            // 
            // emptySpaceItem3
            // 
            this.emptySpaceItem3.AllowHotTrack = false;
            this.emptySpaceItem3.CustomizationFormText = "emptySpaceItem3";
            this.emptySpaceItem3.Location = new System.Drawing.Point(545, 52);
            this.emptySpaceItem3.MaxSize = new System.Drawing.Size(10, 0);
            this.emptySpaceItem3.MinSize = new System.Drawing.Size(10, 10);
            this.emptySpaceItem3.Name = "emptySpaceItem3";
            this.emptySpaceItem3.Size = new System.Drawing.Size(10, 160);
            this.emptySpaceItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem3.Text = "emptySpaceItem3";
            this.emptySpaceItem3.TextSize = new System.Drawing.Size(0, 0);
            // 
            // laylblYield
            // 
            this.laylblYield.Control = this.lblYield;
            this.laylblYield.CustomizationFormText = "layoutControlItem10";
            this.laylblYield.Location = new System.Drawing.Point(264, 157);
            this.laylblYield.Name = "laylblYield";
            this.laylblYield.Size = new System.Drawing.Size(97, 23);
            this.laylblYield.Text = "laylblYield";
            this.laylblYield.TextSize = new System.Drawing.Size(0, 0);
            this.laylblYield.TextToControlDistance = 0;
            this.laylblYield.TextVisible = false;
            // 
            // layChkYield
            // 
            this.layChkYield.Control = this.chkYield;
            this.layChkYield.CustomizationFormText = "layoutControlItem11";
            this.layChkYield.Location = new System.Drawing.Point(361, 157);
            this.layChkYield.Name = "layChkYield";
            this.layChkYield.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layChkYield.Size = new System.Drawing.Size(55, 23);
            this.layChkYield.Text = "layChkYield";
            this.layChkYield.TextSize = new System.Drawing.Size(0, 0);
            this.layChkYield.TextToControlDistance = 0;
            this.layChkYield.TextVisible = false;
            // 
            // laylblCommission
            // 
            this.laylblCommission.Control = this.lblCommission;
            this.laylblCommission.CustomizationFormText = "layoutControlItem12";
            this.laylblCommission.Location = new System.Drawing.Point(132, 157);
            this.laylblCommission.Name = "laylblCommission";
            this.laylblCommission.Size = new System.Drawing.Size(132, 23);
            this.laylblCommission.Text = "laylblCommission";
            this.laylblCommission.TextSize = new System.Drawing.Size(0, 0);
            this.laylblCommission.TextToControlDistance = 0;
            this.laylblCommission.TextVisible = false;
            // 
            // laylblCseFees
            // 
            this.laylblCseFees.Control = this.lblCseFees;
            this.laylblCseFees.CustomizationFormText = "layoutControlItem13";
            this.laylblCseFees.Location = new System.Drawing.Point(0, 157);
            this.laylblCseFees.Name = "laylblCseFees";
            this.laylblCseFees.Size = new System.Drawing.Size(132, 23);
            this.laylblCseFees.Text = "laylblCseFees";
            this.laylblCseFees.TextSize = new System.Drawing.Size(0, 0);
            this.laylblCseFees.TextToControlDistance = 0;
            this.laylblCseFees.TextVisible = false;
            // 
            // laylblEffYield
            // 
            this.laylblEffYield.Control = this.lblEffectiveYield;
            this.laylblEffYield.CustomizationFormText = "layoutControlItem14";
            this.laylblEffYield.Location = new System.Drawing.Point(416, 158);
            this.laylblEffYield.Name = "laylblEffYield";
            this.laylblEffYield.Size = new System.Drawing.Size(94, 23);
            this.laylblEffYield.Text = "laylblEffYield";
            this.laylblEffYield.TextSize = new System.Drawing.Size(0, 0);
            this.laylblEffYield.TextToControlDistance = 0;
            this.laylblEffYield.TextVisible = false;
            // 
            // layChkEffYield
            // 
            this.layChkEffYield.Control = this.chkEffectYield;
            this.layChkEffYield.CustomizationFormText = "layoutControlItem15";
            this.layChkEffYield.Location = new System.Drawing.Point(510, 158);
            this.layChkEffYield.Name = "layChkEffYield";
            this.layChkEffYield.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layChkEffYield.Size = new System.Drawing.Size(35, 23);
            this.layChkEffYield.Text = "layChkEffYield";
            this.layChkEffYield.TextSize = new System.Drawing.Size(0, 0);
            this.layChkEffYield.TextToControlDistance = 0;
            this.layChkEffYield.TextVisible = false;
            // 
            // emptySpaceItem12
            // 
            this.emptySpaceItem12.AllowHotTrack = false;
            this.emptySpaceItem12.CustomizationFormText = "emptySpaceItem12";
            this.emptySpaceItem12.Location = new System.Drawing.Point(0, 403);
            this.emptySpaceItem12.Name = "emptySpaceItem12";
            this.emptySpaceItem12.Size = new System.Drawing.Size(645, 109);
            this.emptySpaceItem12.Text = "emptySpaceItem12";
            this.emptySpaceItem12.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.cmbLinkColor;
            this.layoutControlItem6.CustomizationFormText = "Link";
            this.layoutControlItem6.Location = new System.Drawing.Point(595, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(50, 40);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(50, 40);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(50, 52);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.Text = "Link";
            this.layoutControlItem6.TextLocation = DevExpress.Utils.Locations.Top;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciInvestorName
            // 
            this.lciInvestorName.Control = this.lblInvestorName;
            this.lciInvestorName.CustomizationFormText = "lciInvestorName";
            this.lciInvestorName.Location = new System.Drawing.Point(0, 318);
            this.lciInvestorName.MaxSize = new System.Drawing.Size(0, 30);
            this.lciInvestorName.MinSize = new System.Drawing.Size(162, 30);
            this.lciInvestorName.Name = "lciInvestorName";
            this.lciInvestorName.Size = new System.Drawing.Size(645, 30);
            this.lciInvestorName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciInvestorName.Text = "lciInvestorName";
            this.lciInvestorName.TextSize = new System.Drawing.Size(0, 0);
            this.lciInvestorName.TextToControlDistance = 0;
            this.lciInvestorName.TextVisible = false;
            // 
            // layBuyingPower
            // 
            this.layBuyingPower.Control = this.txtBuyingPower;
            this.layBuyingPower.CustomizationFormText = "Buy Power";
            this.layBuyingPower.Location = new System.Drawing.Point(0, 348);
            this.layBuyingPower.MaxSize = new System.Drawing.Size(0, 21);
            this.layBuyingPower.MinSize = new System.Drawing.Size(188, 21);
            this.layBuyingPower.Name = "layBuyingPower";
            this.layBuyingPower.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layBuyingPower.Size = new System.Drawing.Size(267, 21);
            this.layBuyingPower.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layBuyingPower.Text = "Buying Power";
            this.layBuyingPower.TextSize = new System.Drawing.Size(125, 19);
            // 
            // layHoldings
            // 
            this.layHoldings.Control = this.txtHoldings;
            this.layHoldings.CustomizationFormText = "layoutControlItem6";
            this.layHoldings.Location = new System.Drawing.Point(267, 348);
            this.layHoldings.MaxSize = new System.Drawing.Size(0, 21);
            this.layHoldings.MinSize = new System.Drawing.Size(84, 21);
            this.layHoldings.Name = "layHoldings";
            this.layHoldings.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layHoldings.Size = new System.Drawing.Size(378, 21);
            this.layHoldings.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layHoldings.Text = "Holdings";
            this.layHoldings.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciDisscQty
            // 
            this.lciDisscQty.Control = this.txtDisscQty;
            this.lciDisscQty.CustomizationFormText = "Dissclose Qty";
            this.lciDisscQty.Location = new System.Drawing.Point(0, 212);
            this.lciDisscQty.Name = "lciDisscQty";
            this.lciDisscQty.Size = new System.Drawing.Size(132, 52);
            this.lciDisscQty.Text = "Repln Qty";
            this.lciDisscQty.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciDisscQty.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciMinFill
            // 
            this.lciMinFill.Control = this.txtMinFill;
            this.lciMinFill.CustomizationFormText = "Minimum Fill";
            this.lciMinFill.Location = new System.Drawing.Point(132, 212);
            this.lciMinFill.Name = "lciMinFill";
            this.lciMinFill.Size = new System.Drawing.Size(132, 52);
            this.lciMinFill.Text = "  Minimum Fill";
            this.lciMinFill.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciMinFill.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciProtectPerc
            // 
            this.lciProtectPerc.Control = this.txtProtectPercent;
            this.lciProtectPerc.CustomizationFormText = "Contra Broker ID";
            this.lciProtectPerc.Location = new System.Drawing.Point(264, 212);
            this.lciProtectPerc.Name = "lciProtectPerc";
            this.lciProtectPerc.Size = new System.Drawing.Size(133, 52);
            this.lciProtectPerc.Text = "Protect %";
            this.lciProtectPerc.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciProtectPerc.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciBrokerRef
            // 
            this.lciBrokerRef.Control = this.txtRefID;
            this.lciBrokerRef.CustomizationFormText = "Broker Ref.";
            this.lciBrokerRef.Location = new System.Drawing.Point(397, 212);
            this.lciBrokerRef.Name = "lciBrokerRef";
            this.lciBrokerRef.Size = new System.Drawing.Size(138, 52);
            this.lciBrokerRef.Text = "Reference ID";
            this.lciBrokerRef.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciBrokerRef.TextSize = new System.Drawing.Size(125, 19);
            // 
            // layShortSell
            // 
            this.layShortSell.Control = this.chkShortSell;
            this.layShortSell.CustomizationFormText = "layShortSell";
            this.layShortSell.Location = new System.Drawing.Point(535, 236);
            this.layShortSell.Name = "layShortSell";
            this.layShortSell.Size = new System.Drawing.Size(110, 28);
            this.layShortSell.Text = "layShortSell";
            this.layShortSell.TextSize = new System.Drawing.Size(0, 0);
            this.layShortSell.TextToControlDistance = 0;
            this.layShortSell.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(535, 212);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(110, 24);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layDirtyPrice
            // 
            this.layDirtyPrice.Control = this.txtDirtyPrice;
            this.layDirtyPrice.CustomizationFormText = "Dirty Price";
            this.layDirtyPrice.Location = new System.Drawing.Point(130, 264);
            this.layDirtyPrice.Name = "layDirtyPrice";
            this.layDirtyPrice.Size = new System.Drawing.Size(171, 54);
            this.layDirtyPrice.Text = "  Dirty Price";
            this.layDirtyPrice.TextLocation = DevExpress.Utils.Locations.Top;
            this.layDirtyPrice.TextSize = new System.Drawing.Size(125, 19);
            // 
            // lciStockHolding
            // 
            this.lciStockHolding.Control = this.btnStockHolding;
            this.lciStockHolding.CustomizationFormText = "lciStockHolding";
            this.lciStockHolding.Location = new System.Drawing.Point(398, 288);
            this.lciStockHolding.MaxSize = new System.Drawing.Size(113, 30);
            this.lciStockHolding.MinSize = new System.Drawing.Size(113, 30);
            this.lciStockHolding.Name = "lciStockHolding";
            this.lciStockHolding.Size = new System.Drawing.Size(113, 30);
            this.lciStockHolding.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciStockHolding.Text = "lciStockHolding";
            this.lciStockHolding.TextSize = new System.Drawing.Size(0, 0);
            this.lciStockHolding.TextToControlDistance = 0;
            this.lciStockHolding.TextVisible = false;
            // 
            // emptySpaceItem11
            // 
            this.emptySpaceItem11.AllowHotTrack = false;
            this.emptySpaceItem11.CustomizationFormText = "emptySpaceItem11";
            this.emptySpaceItem11.Location = new System.Drawing.Point(398, 264);
            this.emptySpaceItem11.Name = "emptySpaceItem11";
            this.emptySpaceItem11.Size = new System.Drawing.Size(247, 24);
            this.emptySpaceItem11.Text = "emptySpaceItem11";
            this.emptySpaceItem11.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lciClear
            // 
            this.lciClear.Control = this.btnClear;
            this.lciClear.CustomizationFormText = "lciClear";
            this.lciClear.Location = new System.Drawing.Point(511, 288);
            this.lciClear.MaxSize = new System.Drawing.Size(134, 30);
            this.lciClear.MinSize = new System.Drawing.Size(134, 30);
            this.lciClear.Name = "lciClear";
            this.lciClear.Size = new System.Drawing.Size(134, 30);
            this.lciClear.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.lciClear.Text = "lciClear";
            this.lciClear.TextSize = new System.Drawing.Size(0, 0);
            this.lciClear.TextToControlDistance = 0;
            this.lciClear.TextVisible = false;
            // 
            // lciInvestor
            // 
            this.lciInvestor.Control = this.cmbInvestor;
            this.lciInvestor.CustomizationFormText = "Investor ID";
            this.lciInvestor.Location = new System.Drawing.Point(0, 264);
            this.lciInvestor.Name = "lciInvestor";
            this.lciInvestor.Size = new System.Drawing.Size(130, 54);
            this.lciInvestor.Text = "Inv. ID/Name";
            this.lciInvestor.TextAlignMode = DevExpress.XtraLayout.TextAlignModeItem.CustomSize;
            this.lciInvestor.TextLocation = DevExpress.Utils.Locations.Top;
            this.lciInvestor.TextSize = new System.Drawing.Size(97, 19);
            this.lciInvestor.TextToControlDistance = 5;
            // 
            // emptySpaceItem2
            // 
            this.emptySpaceItem2.AllowHotTrack = false;
            this.emptySpaceItem2.CustomizationFormText = "emptySpaceItem2";
            this.emptySpaceItem2.Location = new System.Drawing.Point(301, 264);
            this.emptySpaceItem2.Name = "emptySpaceItem2";
            this.emptySpaceItem2.Size = new System.Drawing.Size(97, 54);
            this.emptySpaceItem2.Text = "emptySpaceItem2";
            this.emptySpaceItem2.TextSize = new System.Drawing.Size(0, 0);
            // 
            // lnkTradingHolidays
            // 
            this.lnkTradingHolidays.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkTradingHolidays.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lnkTradingHolidays.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkTradingHolidays.Link = null;
            this.lnkTradingHolidays.Location = new System.Drawing.Point(0, 491);
            this.lnkTradingHolidays.Margin = new System.Windows.Forms.Padding(4);
            this.lnkTradingHolidays.MouseOverColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(146)))), ((int)(((byte)(211)))));
            this.lnkTradingHolidays.Name = "lnkTradingHolidays";
            this.lnkTradingHolidays.OpenInAppBrowser = false;
            this.lnkTradingHolidays.Size = new System.Drawing.Size(23, 21);
            this.lnkTradingHolidays.TabIndex = 1;
            this.lnkTradingHolidays.Text = "TH";
            this.lnkTradingHolidays.TextAsLink = false;
            // 
            // OrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 19F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lnkTradingHolidays);
            this.Controls.Add(this.txLayoutControl1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "OrderEntry";
            this.Size = new System.Drawing.Size(645, 512);
            this.Load += new System.EventHandler(this.OrderEntry_Load);
            this.Resize += new System.EventHandler(this.OrderEntry_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDirtyPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkShortSell.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbLinkColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rtbRemarks.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEffectYield.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkYield.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbEffectiveYield.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbYield.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCommission.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbCseFees.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSettlement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSegment.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbExchange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtRefID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtProtectPercent.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMinFill.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDisscQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBrokerClient.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbInvestor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettlorID.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTriggerPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbPriceType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dtValidityDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFillType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtValue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtQty.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbSide.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbScript.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbBoard.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbProduct.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciExchange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciOrderEntryHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSettlorID)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSegment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciCreateCustodian)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClearInvestorCache)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBrokerClient)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRemarks)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciSide)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciQuantity)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciFillType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciValidityDate)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciTriggerPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lcgTransactions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciPlaceOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySettlementType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCompute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChkPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciScript)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCmbCseFees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCmbCommission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCmbYield)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layCmbEffYield)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laylblYield)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChkYield)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laylblCommission)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laylblCseFees)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laylblEffYield)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layChkEffYield)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInvestorName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layBuyingPower)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layHoldings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciDisscQty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciMinFill)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciProtectPerc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciBrokerRef)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layShortSell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDirtyPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciStockHolding)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciClear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lciInvestor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
