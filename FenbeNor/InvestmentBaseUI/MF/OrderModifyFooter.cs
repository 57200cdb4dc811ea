/*
 * Lets the user change one selected mutual fund order, starting from whichever of two cached
 * selections is set: an order book item or a systematic book item. The constructor fills the
 * redemption mode, amount or units, status, frequency list and cheque count from that cache. It
 * also splits the instrument's SIP date string into per-frequency day lists, kept in fields that
 * the frequency handler later reads to fill the date combo. Submit first runs CheckValidation,
 * which rejects empty, zero or unchanged values. Only then does ValidateMFOrderAdd build an
 * InvestMaster request and pass it to OnOperationCompleted subscribers.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using FenbeNor.ObjectFactory;
using FenbeNor.ResourceManager;
using FenbeNor.BaseControls.Controls;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;

using FenbeNor.ObjectFactory.InvestmentMaster;

namespace FenbeNor.InvestmentBaseUI.MF
{
    /// <summary>
    /// Footer used to modify a mutual fund order.
    /// </summary>
    public class OrderModifyFooter : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Container that owns the editors created with it in InitializeComponent; Dispose releases
        /// it together with them.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Events and Declarations

        /// <summary>
        /// Raised at the end of ValidateMFOrderAdd with a UIManagerTransactions holding the built
        /// request and the tag "MF OrderModify". With no handler attached, Submit only validates
        /// and builds the request.
        /// </summary>
        public event OperationCompeled OnOperationCompleted;

        #endregion

        /// <summary>
        /// Managed children are released only on an explicit dispose (disposing true), and only
        /// when the container was created.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 608x50 layout. The top row holds the redeem-type combo, the amount box
        /// (remarksTextBox1) and the read-only status box (remarksTextBox2); Submit and Cancel sit
        /// in the bottom row beside a fixed 252-wide spacer. The frequency, date and cheque editors
        /// are added as child controls but get no layout item in this method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.cmbDate = new FenbeNor.BaseControls.Controls.TxComboBox(this.components);
            this.cmbFrequency = new FenbeNor.BaseControls.Controls.MFFrequency(this.components);
            this.txtNoOfCheques = new FenbeNor.BaseControls.Controls.QuantityTextBox(this.components);
            this.redeemType1 = new FenbeNor.BaseControls.Controls.RedeemType(this.components);
            this.cmdCancel = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.remarksTextBox2 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.remarksTextBox1 = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.cmdModify = new FenbeNor.BaseControls.Controls.CommandButton(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layOrderStatus = new DevExpress.XtraLayout.LayoutControlItem();
            this.layRedeem = new DevExpress.XtraLayout.LayoutControlItem();
            this.layOrderAmount = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfCheques.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.redeemType1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarksTextBox2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarksTextBox1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRedeem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFrequency.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDate.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.cmbDate);
            this.txLayoutControl1.Controls.Add(this.cmbFrequency);
            this.txLayoutControl1.Controls.Add(this.txtNoOfCheques);
            this.txLayoutControl1.Controls.Add(this.redeemType1);
            this.txLayoutControl1.Controls.Add(this.cmdCancel);
            this.txLayoutControl1.Controls.Add(this.remarksTextBox2);
            this.txLayoutControl1.Controls.Add(this.remarksTextBox1);
            this.txLayoutControl1.Controls.Add(this.cmdModify);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(322, 290, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(608, 50);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // cmbDate
            // 
            this.cmbDate.Location = new System.Drawing.Point(114, 18);
            this.cmbDate.Name = "cmbDate";
            this.cmbDate.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbDate.Size = new System.Drawing.Size(97, 20);
            this.cmbDate.StyleController = this.txLayoutControl1;
            this.cmbDate.TabIndex = 4;
            // 
            // cmbFrequency
            // 
            this.cmbFrequency.EnableAutoFocus = true;
            this.cmbFrequency.Location = new System.Drawing.Point(2, 18);
            this.cmbFrequency.Name = "cmbFrequency";
            this.cmbFrequency.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cmbFrequency.Properties.NullText = "";
            this.cmbFrequency.Size = new System.Drawing.Size(108, 20);
            this.cmbFrequency.StyleController = this.txLayoutControl1;
            this.cmbFrequency.TabIndex = 3;
            // 
            // txtNoOfCheques
            // 
            this.txtNoOfCheques.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.txtNoOfCheques.EnableAutoFocus = true;
            this.txtNoOfCheques.Location = new System.Drawing.Point(215, 18);
            this.txtNoOfCheques.Name = "txtNoOfCheques";
            this.txtNoOfCheques.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.txtNoOfCheques.Properties.Mask.EditMask = "##";
            this.txtNoOfCheques.Properties.MaxLength = 2;
            this.txtNoOfCheques.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.txtNoOfCheques.Size = new System.Drawing.Size(108, 20);
            this.txtNoOfCheques.StyleController = this.txLayoutControl1;
            this.txtNoOfCheques.TabIndex = 5;
            this.txtNoOfCheques.ToolTip = "No of Cheques";
            // 
            // redeemType1
            // 
            this.redeemType1.EnableAutoFocus = true;
            this.redeemType1.Location = new System.Drawing.Point(75, 2);
            this.redeemType1.Name = "redeemType1";
            this.redeemType1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.redeemType1.Properties.NullText = "";
            this.redeemType1.Size = new System.Drawing.Size(141, 20);
            this.redeemType1.StyleController = this.txLayoutControl1;
            this.redeemType1.TabIndex = 0;
            this.redeemType1.EditValueChanged += new System.EventHandler(this.redeemType1_EditValueChanged);
            // 
            // cmdCancel
            // 
            this.cmdCancel.Image = global::FenbeNor.InvestmentBaseUI.Properties.Resources.delete;
            this.cmdCancel.Location = new System.Drawing.Point(301, 26);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(26, 22);
            this.cmdCancel.StyleController = this.txLayoutControl1;
            this.cmdCancel.TabIndex = 9;
            this.cmdCancel.ToolTip = "Cancel";
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // remarksTextBox2
            // 
            this.remarksTextBox2.EnableAutoFocus = true;
            this.remarksTextBox2.Location = new System.Drawing.Point(404, 2);
            this.remarksTextBox2.Name = "remarksTextBox2";
            this.remarksTextBox2.Properties.ReadOnly = true;
            this.remarksTextBox2.Size = new System.Drawing.Size(202, 20);
            this.remarksTextBox2.StyleController = this.txLayoutControl1;
            this.remarksTextBox2.TabIndex = 7;
            // 
            // remarksTextBox1
            // 
            this.remarksTextBox1.EnableAutoFocus = true;
            this.remarksTextBox1.Location = new System.Drawing.Point(220, 2);
            this.remarksTextBox1.Name = "remarksTextBox1";
            this.remarksTextBox1.Size = new System.Drawing.Size(107, 20);
            this.remarksTextBox1.StyleController = this.txLayoutControl1;
            this.remarksTextBox1.TabIndex = 6;
            // 
            // cmdModify
            // 
            this.cmdModify.Location = new System.Drawing.Point(254, 26);
            this.cmdModify.Name = "cmdModify";
            this.cmdModify.Size = new System.Drawing.Size(43, 22);
            this.cmdModify.StyleController = this.txLayoutControl1;
            this.cmdModify.TabIndex = 8;
            this.cmdModify.Text = "Submit";
            this.cmdModify.ToolTip = "Modify";
            this.cmdModify.Click += new System.EventHandler(this.cmdModify_Click);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layOrderAmount,
            this.layOrderStatus,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.layRedeem,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(608, 50);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layOrderStatus
            // 
            this.layOrderStatus.Control = this.remarksTextBox2;
            this.layOrderStatus.CustomizationFormText = "Order Status";
            this.layOrderStatus.Location = new System.Drawing.Point(329, 0);
            this.layOrderStatus.Name = "layOrderStatus";
            this.layOrderStatus.Size = new System.Drawing.Size(279, 50);
            this.layOrderStatus.Text = "Order Status";
            this.layOrderStatus.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layRedeem
            // 
            this.layRedeem.Control = this.redeemType1;
            this.layRedeem.CustomizationFormText = "Investment By";
            this.layRedeem.Location = new System.Drawing.Point(0, 0);
            this.layRedeem.Name = "layRedeem";
            this.layRedeem.Size = new System.Drawing.Size(218, 24);
            this.layRedeem.Text = "Investment By";
            this.layRedeem.TextSize = new System.Drawing.Size(70, 13);
            // 
            // layOrderAmount
            // 
            this.layOrderAmount.Control = this.remarksTextBox1;
            this.layOrderAmount.CustomizationFormText = "layoutControlItem1";
            this.layOrderAmount.Location = new System.Drawing.Point(218, 0);
            this.layOrderAmount.Name = "layOrderAmount";
            this.layOrderAmount.Size = new System.Drawing.Size(111, 24);
            this.layOrderAmount.Text = "Order Amount";
            this.layOrderAmount.TextSize = new System.Drawing.Size(0, 0);
            this.layOrderAmount.TextToControlDistance = 0;
            this.layOrderAmount.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.cmdModify;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(252, 24);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(47, 26);
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.cmdCancel;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(299, 24);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(30, 26);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.Text = "layoutControlItem4";
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextToControlDistance = 0;
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.CustomizationFormText = "emptySpaceItem1";
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 24);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(252, 26);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(252, 26);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(252, 26);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // OrderModifyFooter
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OrderModifyFooter";
            this.Size = new System.Drawing.Size(608, 50);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtNoOfCheques.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.redeemType1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarksTextBox2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.remarksTextBox1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layRedeem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbFrequency.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cmbDate.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layOrderAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The field names do not match their roles: remarksTextBox1 holds the amount or units
        /// being edited, and remarksTextBox2 shows the order status.
        /// </summary>
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.CommandButton cmdCancel;
        private FenbeNor.BaseControls.Controls.CommandButton cmdModify;
        private FenbeNor.BaseControls.Controls.RemarksTextBox remarksTextBox2;
        private FenbeNor.BaseControls.Controls.RemarksTextBox remarksTextBox1;
        private FenbeNor.BaseControls.Controls.RedeemType redeemType1;
        private DevExpress.XtraLayout.LayoutControlItem layOrderStatus;
        private DevExpress.XtraLayout.LayoutControlItem layRedeem;
        private FenbeNor.BaseControls.Controls.QuantityTextBox txtNoOfCheques;
        private FenbeNor.BaseControls.Controls.MFFrequency cmbFrequency;
        private FenbeNor.BaseControls.Controls.TxComboBox cmbDate;
        private DevExpress.XtraLayout.LayoutControlItem layOrderAmount;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        #region Variables             

        /// <summary>
        /// Backing store for RequestObject; the caller sets it.
        /// </summary>
        private BaseObject m_RequestObject;
        
        #region Resource Manager

        /// <summary>
        /// Localized message text in the form "message~caption", reused by every validation branch
        /// in CheckValidation.
        /// </summary>
        string sData;
        /// <summary>
        /// Result of splitting sData on '~': index 0 is the message box text and index 1 its
        /// caption.
        /// </summary>
        string[] sArrData;
        #endregion

        #region Frequency
        /// <summary>
        /// Slash-separated day lists, one per frequency, filled by the constructor from the
        /// instrument's SIPDates. A field stays null when that frequency is absent from the string.
        /// </summary>
        string sipDaily;
        /// <summary>
        /// Each *API field holds the matching MFFrequency APIValue code. These codes, not display
        /// names, are what cmbFrequency is bound with.
        /// </summary>
        string sipDailyAPI;
        string sipWeekly;
        string sipWeeklyAPI;
        string sipQuarterly;
        string sipQuarterlyAPI;
        string sipMonthly;
        string sipMonthlyAPI;
        string sipYearly;
        string sipYearlyAPI;
        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public OrderModifyFooter()
        {
            // Any exception during setup is logged and swallowed, so the control still appears but
            // may be only partly filled.
            try
            {
                InitializeComponent();
                // Attached before the frequency list is bound further down. Setting
                // cmbFrequency.EditValue there therefore fires the handler and fills cmbDate from
                // the day lists already parsed.
                cmbFrequency.EditValueChanged += cmbFrequency_EditValueChanged;
                MFInstrumentMaster objMFInstrumentMaster = null;
                // Skips all cache access when the control is hosted in the designer, where
                // CacheManager data is not available.
                if (!base.DesignMode)
                {
                    #region Mask Property Used to Exchange
                    
                    // A numeric "##" mask keeps the cheque count to two digits (0 to 99), in line
                    // with MaxValue 99 set in InitializeComponent.
                    txtNoOfCheques.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                    txtNoOfCheques.Properties.Mask.EditMask = @"##";
                    txtNoOfCheques.Properties.Mask.UseMaskAsDisplayFormat = true;

                    // cmbDate copies the cheque mask, so investment dates are also typed as one-
                    // or two-digit numbers.
                    cmbDate.Properties.Mask.MaskType = txtNoOfCheques.Properties.Mask.MaskType;
                    cmbDate.Properties.Mask.EditMask = txtNoOfCheques.Properties.Mask.EditMask;
                    cmbDate.Properties.Mask.UseMaskAsDisplayFormat = txtNoOfCheques.Properties.Mask.UseMaskAsDisplayFormat;

                    #endregion
                    // Order book path. The amount box is limited to 10 characters using the active
                    // language's quantity format. The cheque count is disabled and stays disabled
                    // unless the order's Side is "SIP".
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
                    {
                        objMFInstrumentMaster = CacheManager.CacheManager.GetMFInsrumentMaster[CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol];
                        remarksTextBox1.Properties.MaxLength = 10;
                        remarksTextBox1.Properties.Mask.EditMask = CacheManager.CacheManager.ActiveLanguage.QtyFormat + ";";
                        txtNoOfCheques.Enabled = false;
                        redeemType1.BindControl();
                        // The status box is read-only, so the order's IPOStatus is shown for
                        // reference only.
                        remarksTextBox2.Text = CacheManager.CacheManager.IPOOrderBookSelectedItem.IPOStatus;
                        // A redemption keeps the mode it was placed with: a positive MFAmount
                        // selects amount mode, otherwise units mode. Example: MFAmount 5000 shows
                        // "Enter The Amount" and "5000"; MFAmount 0 with MFUnits 12.5 shows "No.Of
                        // Units" and "12.5".
                        if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "Redeem")
                        {
                            if (CacheManager.CacheManager.IPOOrderBookSelectedItem.MFAmount > 0)
                            {
                                redeemType1.Text = "Enter The Amount";
                                remarksTextBox1.Text = CacheManager.CacheManager.IPOOrderBookSelectedItem.MFAmount.ToString();
                            }
                            else
                            {
                                redeemType1.Text = "No.Of Units";
                                remarksTextBox1.Text = CacheManager.CacheManager.IPOOrderBookSelectedItem.MFUnits.ToString();
                            }
                        }
                        else
                        {
                            // Every non-redeem order, SIP included, is edited in amount mode.
                            redeemType1.Text = "Enter The Amount";
                            remarksTextBox1.Text = CacheManager.CacheManager.IPOOrderBookSelectedItem.MFAmount.ToString();
                        }
                        if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "SIP")
                        {
                            txtNoOfCheques.Enabled = true;
                        }
                    }
                    // A systematic book selection also supplies an instrument. If both selections
                    // are set, this lookup replaces the one made from the order book item.
                    if (CacheManager.CacheManager.SystematicBookSelectedItem != null)
                    {
                        objMFInstrumentMaster = CacheManager.CacheManager.GetMFInsrumentMaster[CacheManager.CacheManager.SystematicBookSelectedItem.MktInstrNo];
                    }
                    if (objMFInstrumentMaster != null)
                    {
                        #region Daily,Weekly,Monthly,Quarterly,Yearly SIP Dates
                        string[] arrDate = null;
                        // An empty or missing SIPDates leaves arrDate null, so every day-list
                        // field stays null.
                        if (!String.IsNullOrEmpty(objMFInstrumentMaster.PMFItemData.SIPDates))
                        {
                            // Entries are separated by '#', and each entry has the form
                            // "code:days". Example: if MFFrequency[2].APIValue were "M", the entry
                            // "M:1/10/20" would store "1/10/20" in sipMonthly and "M" in
                            // sipMonthlyAPI.
                            arrDate = objMFInstrumentMaster.PMFItemData.SIPDates.Split('#');
                        }
                        if (arrDate != null && arrDate.Length > 0)
                        {
                            //for each date string---
                            for (int Loop = 0; Loop < arrDate.Length; Loop++)
                            {
                                // An entry without ':' makes sDay[1] throw. The outer catch then
                                // logs it and the remaining setup is skipped.
                                string sDate = arrDate[Loop];
                                string[] sDay = null;
                                // split Day information string
                                sDay = sDate.Split(':');
                                // MFFrequency indexes 0 to 4 map in turn to the daily, weekly,
                                // monthly, quarterly and yearly fields. A later entry with the
                                // same code overwrites an earlier one, and an unmatched code is
                                // ignored.
                                if (sDay[0].Trim() == CacheManager.CacheManager.MFFrequency[0].APIValue)
                                {
                                    sipDaily = sDay[1];
                                    sipDailyAPI = CacheManager.CacheManager.MFFrequency[0].APIValue;
                                }
                                else if (sDay[0].Trim() == CacheManager.CacheManager.MFFrequency[1].APIValue)
                                {
                                    sipWeekly = sDay[1];
                                    sipWeeklyAPI = CacheManager.CacheManager.MFFrequency[1].APIValue;
                                }
                                else if (sDay[0].Trim() == CacheManager.CacheManager.MFFrequency[2].APIValue)
                                {
                                    sipMonthly = sDay[1];
                                    sipMonthlyAPI = CacheManager.CacheManager.MFFrequency[2].APIValue;
                                }
                                else if (sDay[0].Trim() == CacheManager.CacheManager.MFFrequency[3].APIValue)
                                {
                                    sipQuarterly = sDay[1];
                                    sipQuarterlyAPI = CacheManager.CacheManager.MFFrequency[3].APIValue;
                                }
                                else if (sDay[0].Trim() == CacheManager.CacheManager.MFFrequency[4].APIValue)
                                {
                                    sipYearly = sDay[1];
                                    sipYearlyAPI = CacheManager.CacheManager.MFFrequency[4].APIValue;
                                }
                            }
                        }
                        #endregion
                    }
                    // For an order book SIP, the list is bound from all five API codes, including
                    // null ones for absent frequencies. Selecting the first item fires the
                    // frequency handler.
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null && CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "SIP")
                    {
                        cmbFrequency.BindControl(new string[] { sipDailyAPI, sipWeeklyAPI, sipMonthlyAPI, sipQuarterlyAPI, sipYearlyAPI });
                        cmbFrequency.EditValue = cmbFrequency.Properties.GetDataSourceValue(cmbFrequency.Properties.ValueMember, 0);
                        // Zero recorded payment records falls back to a default of 6 cheques; any
                        // other value is shown as stored.
                        if (CacheManager.CacheManager.IPOOrderBookSelectedItem.NoOfPaymentRecs != 0)
                        {
                            txtNoOfCheques.EditValue = CacheManager.CacheManager.IPOOrderBookSelectedItem.NoOfPaymentRecs;
                        }
                        else
                        {
                            txtNoOfCheques.EditValue = 6;
                        }
                    }
                    // Runs after the order book block, so when both selections are set the
                    // systematic book values (frequency, date, balance transactions, amount) are
                    // the ones left in the editors.
                    if (CacheManager.CacheManager.SystematicBookSelectedItem != null)
                    {
                        cmbFrequency.BindControl(new string[] { sipDailyAPI, sipWeeklyAPI, sipMonthlyAPI, sipQuarterlyAPI, sipYearlyAPI });
                        // Setting the stored frequency fires the handler, which refills cmbDate
                        // and selects its first day. The next line then overrides that choice with
                        // the stored date.
                        cmbFrequency.EditValue = CacheManager.CacheManager.SystematicBookSelectedItem.InvestmentFreq;
                        cmbDate.EditValue = CacheManager.CacheManager.SystematicBookSelectedItem.SystmaticFreq;
                        txtNoOfCheques.EditValue = CacheManager.CacheManager.SystematicBookSelectedItem.BalanceTxns;
                        remarksTextBox1.EditValue = CacheManager.CacheManager.SystematicBookSelectedItem.Amount;
                    }
                }
            }
            catch (Exception errormsg)
            {
                // The full exception text goes to the application log; the user sees no message.
                Log4FenbeNor.LogError(errormsg.ToString());
            }
        }

        #endregion

        #region Frequency

        /// <summary>
        /// Rebuilds the date choices for the selected frequency. It compares the combo's display
        /// text with the fixed English names "Daily" to "Yearly"; any other text leaves cmbDate as
        /// it was. Example: with sipMonthly "1/10/20", choosing Monthly gives the items 1, 10 and
        /// 20 and selects 1. If the chosen frequency's field is null, Split throws, the error is
        /// logged and cmbDate is unchanged.
        /// </summary>
        private void cmbFrequency_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                string[] date = null;
                if (cmbFrequency.Text == "Daily")
                {
                    date = sipDaily.Split('/');
                }
                else if (cmbFrequency.Text == "Weekly")
                {
                    date = sipWeekly.Split('/');
                }
                else if (cmbFrequency.Text == "Monthly")
                {
                    date = sipMonthly.Split('/');
                }
                else if (cmbFrequency.Text == "Quarterly")
                {
                    date = sipQuarterly.Split('/');
                }
                else if (cmbFrequency.Text == "Yearly")
                {
                    date = sipYearly.Split('/');
                }
                if (date != null && date.Length > 0)
                {
                    // Cleared only once a day list exists, so an unrecognized frequency keeps the
                    // previous items.
                    cmbDate.Properties.Items.Clear();
                    for (int index = 0; index < date.Length; index++)
                    {
                        cmbDate.Properties.Items.Add(date[index]);
                    }
                    if (cmbDate.Properties.Items.Count > 0)
                    {
                        // Selecting the first day means the date is never blank right after a
                        // frequency change.
                        cmbDate.SelectedIndex = 0;
                    }
                }
            }
            catch (Exception errormsg)
            {
                Log4FenbeNor.LogError(errormsg.ToString());
            }
        }

        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the Request Object property value.
        /// </summary>
        public BaseObject RequestObject
        {
            // Plain get/set over m_RequestObject with no checks; null is allowed.
            get { return m_RequestObject; }
            set { m_RequestObject = value; }
        }
        #endregion

        #region Button Events

        /// <summary>
        /// Validation must pass before the request is built and the event raised; a failed check
        /// leaves the form open with focus on the offending field.
        /// </summary>
        private void cmdModify_Click(object sender, EventArgs e)
        {
            if (CheckValidation())
            {
                ValidateMFOrderAdd();
            }
        }
          
        #endregion

        #region Validations

        /// <summary>
        /// CheckValidation
        /// </summary>
        public virtual bool CheckValidation()
        {
            // Returns false at the first failing rule, after showing a localized message and
            // focusing the field. The rules run in this order: amount present, amount nonzero, SIP
            // cheque count present and nonzero, then checks that reject unchanged orders. Any
            // exception, such as a null EditValue, is logged and also yields false.
            bool Validate = true;
            try
            {
                // EditValue.ToString() is called directly, so a null EditValue throws and ends up
                // in the catch as a failed validation.
                if (String.IsNullOrEmpty(remarksTextBox1.EditValue.ToString()))
                {
                    // Resource strings must contain '~', because sArrData[1] is read for the
                    // caption. The English fallback applies only when the key is missing. The
                    // empty and zero amount checks share the same key.
                    sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_AMOUNT_MODIFY");
                    if (sData == null)
                    {
                        sData = "Amount cannot be empty~MF Order Modify";
                    }
                    sArrData = sData.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    remarksTextBox1.Focus();
                    Validate = false;
                    return Validate;
                }
                double amount = 0;
                // A failed parse leaves amount at 0, so non-numeric text is treated as zero.
                // Example: "abc" or "0.00" both lead to the zero-amount message.
                double.TryParse(remarksTextBox1.EditValue.ToString(), out amount);
                if (amount == 0)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_AMOUNT_MODIFY");
                    if (sData == null)
                    {
                        sData = "Amount cannot be zero~MF Order Modify";
                    }
                    sArrData = sData.Split('~');
                    DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    remarksTextBox1.Focus();
                    Validate = false;
                    return Validate;
                }
                // The cheque rules apply when either cached selection is a SIP.
                if ((CacheManager.CacheManager.IPOOrderBookSelectedItem != null && CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "SIP") || (CacheManager.CacheManager.SystematicBookSelectedItem != null && CacheManager.CacheManager.SystematicBookSelectedItem.Side == "SIP"))
                {
                    if (String.IsNullOrEmpty(txtNoOfCheques.EditValue.ToString()))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_CHEQUES_MODIFY");
                        if (sData == null)
                        {
                            sData = "No of cheques cannot be empty~MF Order Modify";
                        }
                        sArrData = sData.Split('~');
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtNoOfCheques.Focus();
                        Validate = false;
                        return Validate;
                    }
                    long NoOfCheques = 0;
                    // As with the amount, unparsable text counts as zero. Example: "06" parses to
                    // 6 and passes.
                    long.TryParse(txtNoOfCheques.EditValue.ToString(), out NoOfCheques);
                    if (NoOfCheques == 0)
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_CHEQUES_MODIFY");
                        if (sData == null)
                        {
                            sData = "No of cheques cannot be zero~MF Order Modify";
                        }
                        sArrData = sData.Split('~');
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        txtNoOfCheques.Focus();
                        Validate = false;
                        return Validate;
                    }
                }
                // Redemptions get only this empty check here; SIP and other sides get their
                // unchanged checks in the branches below.
                if ((CacheManager.CacheManager.IPOOrderBookSelectedItem != null && CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "Redeem"))
                {
                    if (String.IsNullOrEmpty(remarksTextBox1.EditValue.ToString()) && String.IsNullOrEmpty(remarksTextBox1.EditValue.ToString()))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_UNITORAMOUNT_MODIFY");
                        if (sData == null)
                        {
                            sData = "Amount or Units cannot be zero or empty~MF Order Modify";
                        }
                        sArrData = sData.Split('~');
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        remarksTextBox1.Focus();
                        Validate = false;
                        return Validate;
                    }
                }
                else if ((CacheManager.CacheManager.IPOOrderBookSelectedItem != null && CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "SIP") || (CacheManager.CacheManager.SystematicBookSelectedItem != null && CacheManager.CacheManager.SystematicBookSelectedItem.Side == "SIP"))
                {
                    // Rejects a SIP whose editors all still match the cache. For the order book
                    // this means the cheque count and amount; for the systematic book it means
                    // cheques, date, frequency and amount. Comparison is on ToString text, so
                    // "5000" against a cached 5000.00 that prints differently counts as changed.
                    if ((CacheManager.CacheManager.IPOOrderBookSelectedItem != null && (CacheManager.CacheManager.IPOOrderBookSelectedItem.NoOfPaymentRecs.ToString() == txtNoOfCheques.EditValue.ToString() && CacheManager.CacheManager.IPOOrderBookSelectedItem.MFAmount.ToString() == remarksTextBox1.EditValue.ToString())) || (CacheManager.CacheManager.SystematicBookSelectedItem != null && (CacheManager.CacheManager.SystematicBookSelectedItem.BalanceTxns.ToString() == txtNoOfCheques.EditValue.ToString() && CacheManager.CacheManager.SystematicBookSelectedItem.SystmaticFreq.ToString() == cmbDate.EditValue.ToString() && CacheManager.CacheManager.SystematicBookSelectedItem.InvestmentFreq.ToString() == cmbFrequency.EditValue.ToString()) && CacheManager.CacheManager.SystematicBookSelectedItem.Amount.ToString() == remarksTextBox1.EditValue.ToString()))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_ORDERDETAILSMODIFY");
                        if (sData == null)
                        {
                            sData = "Order Details Not Modified~MF Order Modify";
                        }
                        sArrData = sData.Split('~');
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        remarksTextBox1.Focus();
                        Validate = false; return Validate;
                    }
                }
                else
                {
                    // For orders that are neither Redeem nor SIP, an amount text equal to the
                    // cached MFAmount means nothing was modified.
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null && CacheManager.CacheManager.IPOOrderBookSelectedItem.MFAmount.ToString() == remarksTextBox1.EditValue.ToString())
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_ORDERDETAILSMODIFY");
                        if (sData == null)
                        {
                            sData = "Order Details Not Modified~MF Order Modify";
                        }
                        sArrData = sData.Split('~');
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        remarksTextBox1.Focus();
                        Validate = false;
                        return Validate;
                    }
                }
                // A second, mode-based check runs for every side. In amount mode it rejects
                // non-SIP selections whose amount is unchanged; in units mode it rejects unchanged
                // units or a systematic item matching on every field.
                if (redeemType1.Text.ToString() == "Enter The Amount")
                {
                    if ((CacheManager.CacheManager.IPOOrderBookSelectedItem != null && CacheManager.CacheManager.IPOOrderBookSelectedItem.Side != "SIP" && CacheManager.CacheManager.IPOOrderBookSelectedItem.MFAmount.ToString() == remarksTextBox1.EditValue.ToString()) || (CacheManager.CacheManager.SystematicBookSelectedItem != null && CacheManager.CacheManager.SystematicBookSelectedItem.Side != "SIP" && CacheManager.CacheManager.SystematicBookSelectedItem.Amount.ToString() == remarksTextBox1.EditValue.ToString()))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_ORDERDETAILSMODIFY");
                        if (sData == null)
                        {
                            sData = "Order Details Not Modified~MF Order Modify";
                        }
                        sArrData = sData.Split('~');
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        remarksTextBox1.Focus();
                        Validate = false; return Validate;
                    }
                }
                else
                {
                    if ((CacheManager.CacheManager.IPOOrderBookSelectedItem != null && CacheManager.CacheManager.IPOOrderBookSelectedItem.MFUnits.ToString() == remarksTextBox1.EditValue.ToString()) || (CacheManager.CacheManager.SystematicBookSelectedItem != null && (CacheManager.CacheManager.SystematicBookSelectedItem.BalanceTxns.ToString() == txtNoOfCheques.EditValue.ToString() && CacheManager.CacheManager.SystematicBookSelectedItem.SystmaticFreq.ToString() == cmbDate.EditValue.ToString() && CacheManager.CacheManager.SystematicBookSelectedItem.InvestmentFreq.ToString() == cmbFrequency.EditValue.ToString()) && CacheManager.CacheManager.SystematicBookSelectedItem.Amount.ToString() == remarksTextBox1.EditValue.ToString()))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_ORDERDETAILSMODIFY");
                        if (sData == null)
                        {
                            sData = "Order Details Not Modified~MF Order Modify";
                        }
                        sArrData = sData.Split('~');
                        DevExpress.XtraEditors.XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        remarksTextBox1.Focus();
                        Validate = false; return Validate;
                    }
                }
            }
            catch (Exception errormsg)
            {
                Log4FenbeNor.LogError(errormsg.ToString());
                Validate = false;
            }
            // Reached only when no rule rejected the input and no exception occurred.
            return Validate;
        }
        /// <summary>
        /// Builds the modify request rather than checking anything. The order book selection takes
        /// precedence over the systematic one whenever both are set. On any exception the error is
        /// logged and the event is not raised.
        /// </summary>
        private void ValidateMFOrderAdd()
        {
            try
            {
                InvestMaster MFOrdersInfo = new InvestMaster();
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
                {
                    MFOrdersInfo.OrdersInfo.ClientID = CacheManager.CacheManager.IPOOrderBookSelectedItem.UserCode;
                    MFOrdersInfo.OrdersInfo.ExDestination = CacheManager.CacheManager.IPOOrderBookSelectedItem.ExDestination;
                    // FundLength is the character count of OrderCode. Example: an 8-character
                    // order code gives 8.
                    MFOrdersInfo.OrdersInfo.FundLength = short.Parse(CacheManager.CacheManager.IPOOrderBookSelectedItem.OrderCode.Length.ToString());
                    MFOrdersInfo.OrdersInfo.FundValue = CacheManager.CacheManager.IPOOrderBookSelectedItem.OrderCode;
                }
                else if (CacheManager.CacheManager.SystematicBookSelectedItem != null)
                {
                    // The systematic item's APIVersion and ExchangeID fill ClientID and
                    // ExDestination, in place of UserCode and ExDestination on the order book
                    // path.
                    MFOrdersInfo.OrdersInfo.ClientID = CacheManager.CacheManager.SystematicBookSelectedItem.APIVersion;
                    MFOrdersInfo.OrdersInfo.ExDestination = CacheManager.CacheManager.SystematicBookSelectedItem.ExchangeID;
                    MFOrdersInfo.OrdersInfo.FundLength = short.Parse(CacheManager.CacheManager.SystematicBookSelectedItem.OrderCode.Length.ToString());
                    MFOrdersInfo.OrdersInfo.FundValue = CacheManager.CacheManager.SystematicBookSelectedItem.OrderCode;
                }
                // Fixed codes sent with every modify request. The SettlementType "P" set here is
                // replaced with "D" for SIP orders further down.
                MFOrdersInfo.OrdersInfo.AddnlInfoAvalorMFInfoAvail = "G";
                MFOrdersInfo.OrdersInfo.Side = "5";
                MFOrdersInfo.OrdersInfo.CloseAllUnitsFlag = "N";
                MFOrdersInfo.OrdersInfo.CIFFCode = "MF";
                MFOrdersInfo.OrdersInfo.Currency = "INR";
                MFOrdersInfo.OrdersInfo.BidderType = "F";
                MFOrdersInfo.OrdersInfo.ClientAppType = "BR";
                MFOrdersInfo.OrdersInfo.SettlementType = "P";
                // For redemptions the mode decides which quantity is sent, and the other is set to
                // 0.
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null && CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "Redeem")
                {
                    if (redeemType1.Text == "Enter The Amount")
                    {
                        // An empty box skips the assignment, so MFAmount and MFUnits keep
                        // InvestMaster's defaults.
                        if (remarksTextBox1.Text.ToString() != "" && remarksTextBox1.EditValue != null)
                        {
                            long amount = 0;
                            // The amount is parsed as a long, so text with a decimal point fails
                            // to parse and 0 is sent. Example: "5000.50" sends 0, while "5000"
                            // sends 5000.
                            long.TryParse(remarksTextBox1.EditValue.ToString(), out amount);
                            MFOrdersInfo.OrdersInfo.MFAmount = amount;
                            MFOrdersInfo.OrdersInfo.MFUnits = 0;
                        }
                    }
                    else
                    {
                        if (remarksTextBox1.Text.ToString() != "" && remarksTextBox1.EditValue != null)
                        {
                            double units = 0;
                            // Units are parsed as a double and keep their fraction. Example:
                            // "12.5000" sends 12.5.
                            double.TryParse(remarksTextBox1.EditValue.ToString(), out units);
                            MFOrdersInfo.OrdersInfo.MFAmount = 0;
                            MFOrdersInfo.OrdersInfo.MFUnits = units;
                        }
                    }
                    // Redemptions use PaymentMode "6", and every other order uses "2".
                    MFOrdersInfo.OrdersInfo.PaymentMode = "6";
                }
                else
                {
                    if (remarksTextBox1.Text.ToString() != "" && remarksTextBox1.EditValue != null)
                    {
                        long amount = 0;
                        // As in the redemption branch, only whole-number text survives the long
                        // parse.
                        long.TryParse(remarksTextBox1.EditValue.ToString(), out amount);
                        MFOrdersInfo.OrdersInfo.MFAmount = amount;
                        MFOrdersInfo.OrdersInfo.MFUnits = 0;
                    }
                    MFOrdersInfo.OrdersInfo.PaymentMode = "2";
                }
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem != null)
                {
                    // The APIVersion field carries the order's Side text, such as "SIP" or
                    // "Redeem".
                    MFOrdersInfo.OrdersInfo.APIVersion = CacheManager.CacheManager.IPOOrderBookSelectedItem.Side;
                    MFOrdersInfo.OrdersInfo.Bids = CacheManager.CacheManager.IPOOrderBookSelectedItem.SchemeValue;
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "SIP")
                    {
                        MFOrdersInfo.OrdersInfo.SettlementType = "D";
                        // For an order book SIP, the edited cheque count is sent along with the
                        // order's DP details.
                        MFOrdersInfo.SystamaticInfo.NoOfCheques = CacheManager.CacheManager.GetShortValue(txtNoOfCheques.EditValue);
                        MFOrdersInfo.DPDetailInfo.DpNo = CacheManager.CacheManager.IPOOrderBookSelectedItem.DPID;
                        MFOrdersInfo.DPDetailInfo.InvDpAccNo = CacheManager.CacheManager.IPOOrderBookSelectedItem.DPAccountNo;
                    }
                    MFOrdersInfo.OrdersInfo.fenbeNorUniqueSymbol = CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol;
                    MFOrdersInfo.OrdersInfo.IpoMfUniqueSymbol = CacheManager.CacheManager.IPOOrderBookSelectedItem.fenbeNorUniqueSymbol;
                }
                else if (CacheManager.CacheManager.SystematicBookSelectedItem != null)
                {
                    MFOrdersInfo.OrdersInfo.APIVersion = CacheManager.CacheManager.SystematicBookSelectedItem.Side;
                    MFOrdersInfo.OrdersInfo.Bids = CacheManager.CacheManager.SystematicBookSelectedItem.FundValue;
                    if (CacheManager.CacheManager.SystematicBookSelectedItem.Side == "SIP")
                    {
                        MFOrdersInfo.OrdersInfo.SettlementType = "D";
                        // Set from the cached balance transactions here, then overwritten with the
                        // edited cheque count a few lines below.
                        MFOrdersInfo.SystamaticInfo.NoOfCheques = (short)CacheManager.CacheManager.SystematicBookSelectedItem.BalanceTxns;
                        MFOrdersInfo.DPDetailInfo.DpNo = CacheManager.CacheManager.SystematicBookSelectedItem.DPID;
                        MFOrdersInfo.DPDetailInfo.InvDpAccNo = CacheManager.CacheManager.SystematicBookSelectedItem.DPAccountNo;
                    }
                    MFOrdersInfo.OrdersInfo.fenbeNorUniqueSymbol = CacheManager.CacheManager.SystematicBookSelectedItem.MktInstrNo;
                    MFOrdersInfo.OrdersInfo.IpoMfUniqueSymbol = CacheManager.CacheManager.SystematicBookSelectedItem.MktInstrNo;
                    // Only the systematic path sends frequency and date: the selected item's API
                    // code and the date text parsed as Int16. A blank or non-numeric date throws,
                    // which is logged, and no event is raised.
                    MFOrdersInfo.SystamaticInfo.PaymentFrequency = cmbFrequency.SelectedItem.APIValue;
                    MFOrdersInfo.SystamaticInfo.InvestmentDate = Convert.ToInt16(cmbDate.Text);
                    MFOrdersInfo.SystamaticInfo.NoOfCheques = CacheManager.CacheManager.GetShortValue(txtNoOfCheques.EditValue);
                }
                // Every request from this footer uses the same topic.
                MFOrdersInfo.APITopic = "MFCKREQ";

                UIManagerTransactions UImanager = new UIManagerTransactions();
                UImanager.RequestObject = MFOrdersInfo;
                // Each submit gets a fresh unique number, so resubmitting creates a separate
                // request.
                UImanager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
                if (OnOperationCompleted != null)
                {
                    // Subscribers receive the transaction object itself as the sender argument,
                    // along with the operation name.
                    OnOperationCompleted(UImanager, "MF OrderModify");
                }
            }
            catch (Exception errormsg)
            {
                // Logged only; the user gets no feedback that the request was not passed on.
                Log4FenbeNor.LogError(errormsg.ToString());
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            // Closes the hosting form only when the third ancestor container is a TxForm;
            // otherwise Cancel does nothing. The first two parents must be non-null for this
            // lookup to be reached.
            if (this.Parent.Parent.Parent != null && this.Parent.Parent.Parent is TxForm)
            {
                (this.Parent.Parent.Parent as TxForm).Close();
            }
        }

        /// <summary>
        /// Replaces the layout built by InitializeComponent with one saved as XML in the given
        /// file. The call should come after construction, once the controls exist.
        /// </summary>
        public void RestoreLayout(string FileName)
        {
            txLayoutControl1.RestoreLayoutFromXml(FileName);
        }
        #endregion

        /// <summary>
        /// Switches the amount box between units mode and amount mode. Units use a mask with up to
        /// four decimals (12.5 shows as 12.5000); amounts use a whole-number mask of up to ten
        /// digits. The value is then reloaded from the order book selection, which is read without
        /// a null test, so this handler depends on that cache entry being set.
        /// </summary>
        private void redeemType1_EditValueChanged(object sender, EventArgs e)
        {
            if (redeemType1.Text == "No.Of Units")
            {
                remarksTextBox1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                remarksTextBox1.Properties.Mask.EditMask = @"#########0.0000";
                remarksTextBox1.Properties.Mask.UseMaskAsDisplayFormat = true;
                // Reloading on every switch discards whatever the user had typed in the other
                // mode.
                remarksTextBox1.Text = CacheManager.CacheManager.IPOOrderBookSelectedItem.MFUnits.ToString();
            }
            else
            {
                remarksTextBox1.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                remarksTextBox1.Properties.Mask.EditMask = @"##########";
                remarksTextBox1.Properties.Mask.UseMaskAsDisplayFormat = true;
                remarksTextBox1.Text = CacheManager.CacheManager.IPOOrderBookSelectedItem.MFAmount.ToString();
            }
        }
    }
}
