/*
 * Lets a user enter a mutual fund order through scheme, transaction, depository, joint holder and
 * footer panels laid out in one DevExpress control. Choosing a scheme sets Active flags on the
 * shared CacheManager transaction type and frequency lists and rebinds the combos. The get-details
 * action sends two requests through OperationCompleted; replies arrive on the static
 * CacheManager.ServerDataRecived event, which stores the investor in ObjInvInfo and fills the
 * panels. Accept runs CheckValidation, then ValidateMFOrderAdd builds the order from the panels
 * and ObjInvInfo, sends it and clears the form, so the investor reply must come first.
 */
#region  Using directives

using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using Dapfor.Net.Data;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.ObjectFactory.InvestmentMaster;
using FenbeNor.ObjectFactory.InvestorInfo;
using FenbeNor.CacheManager;
using FenbeNor.Utilities;
using FenbeNor.Interfaces;
using DevExpress.XtraBars;

#endregion

namespace FenbeNor.InvestmentBaseUI.MF
{

    /// <summary>
    /// Apart from its child panels, its own state is the last investor reply, the request type, two
    /// message scratch fields and two event delegates. It reaches the rest of the program only
    /// through OperationCompleted, MFTermsAndConditionClicked and the static CacheManager members,
    /// and it implements IPersistentWidget so the UI manager can host it under the name
    /// MNU_MFORDERENTRY.
    /// </summary>
    public class MFOrderEntry : DevExpress.XtraEditors.XtraUserControl, IPersistentWidget
    {
        #region Constructors and Destructors

        /// <summary>
        /// The three calls must stay in this order: InitializeComponent creates the child panels,
        /// SubscribeEvents attaches handlers to them, and EnableControls then puts the depository
        /// panel into Demat mode. Because SubscribeEvents also attaches to a static event, a new
        /// control stays reachable from CacheManager until Dispose detaches it.
        /// </summary>
        public MFOrderEntry()
        {
            InitializeComponent();
            SubscribeEvents();
            EnableControls();
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so the panels exist and every handler is
        /// attached before Item is handed to the scheme panel.
        /// </summary>
        public MFOrderEntry(MFInstrumentMaster Item)
            : this()
        {
            PopulateData(Item);
        }

        #endregion

        #region Members

        #region private fields

        /// <summary>
        /// Owns the two labels, the link label and the checkbox that InitializeComponent creates
        /// with it, so Dispose releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.InvestmentBaseUI.MF.SchemeDetails ObjSchemeDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private TransactionDetail ObjTransactionDetail;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DPDetails ObjDPDetails;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private JointDetails jointDetails1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private OrderApplyFooter ObjIOrderApplyFooter;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.LayoutControlGroup layDPGroup;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private FenbeNor.BaseControls.Controls.Label lblDisclaimer1;
        private FenbeNor.BaseControls.Controls.LinkLabel lnkTermsAndCondition;
        private FenbeNor.BaseControls.Controls.Label lblDisclaimer;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private FenbeNor.BaseControls.Controls.CheckBox chkTermsAndConditions;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        /// <summary>
        /// Scratch buffer reused by every message path: it holds the "text~caption" string from
        /// LanguageResource, or the built-in fallback when the lookup returns null. Its value means
        /// something only inside the method that just set it.
        /// </summary>
        private string sData;
        /// <summary>
        /// The split form of sData: element 0 is the message body and element 1 the caption passed
        /// to XtraMessageBox. For example, the fallback "Enter Investor ID.~MF Order Entry" splits
        /// into the body "Enter Investor ID." and the caption "MF Order Entry".
        /// </summary>
        private string[] sArrData;
        /// <summary>
        /// Backing delegate for OperationCompleted and this control's only way to send a request.
        /// Both senders invoke it directly with a UIManagerTransactions and a label string.
        /// </summary>
        private FenbeNor.ObjectFactory.OperationCompeled OnOperationCompleted;
        /// <summary>
        /// Copied onto every UIManagerTransactions built here, so the host must set RequestType
        /// before requests go out; until then they carry null.
        /// </summary>
        private string m_sRequestType;
        /// <summary>
        /// Holds the investor from the last DTLQRYRP reply or from the InvInfo setter, whichever
        /// wrote last. ValidateMFOrderAdd reads names, PAN and contact data from it, and
        /// ClearFields does not reset it, so it still holds the previous investor after an order is
        /// sent.
        /// </summary>
        private InvestorDetailInfo ObjInvInfo;
        /// <summary>
        /// Backing delegate for MFTermsAndConditionClicked; lnkTermsAndCondition_Click raises it
        /// only when it is not null.
        /// </summary>
        private DevExpress.XtraBars.ItemClickEventHandler MFTermsAndConditionClickedEvent;

        #endregion

        #endregion

        /// <summary>
        /// The static CacheManager event holds a reference to this control through its handler.
        /// Detaching it here lets the control be collected and stops server replies from reaching
        /// panels that are being torn down.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
            }
            // The components container is released after the static handler is detached, and
            // base.Dispose runs last, after this class's own cleanup.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated layout. The items are stacked in one column with fixed heights:
        /// scheme 53, transaction 65, depository 49, joint group 98, footer 53, disclaimer row 23
        /// and bottom space 18, which add up to the control height of 359. A MaxSize width of 0
        /// leaves the width free, so each panel stretches sideways while its height stays fixed.
        /// The disclaimer row splits the 836 pixel width into 23 for the checkbox, 164 for the
        /// first label, 120 for the link and 529 for the closing label.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblDisclaimer1 = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.lnkTermsAndCondition = new FenbeNor.BaseControls.Controls.LinkLabel(this.components);
            this.jointDetails1 = new JointDetails();
            this.ObjDPDetails = new DPDetails();
            this.ObjTransactionDetail = new TransactionDetail();
            this.ObjSchemeDetails = new FenbeNor.InvestmentBaseUI.MF.SchemeDetails();
            this.lblDisclaimer = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.ObjIOrderApplyFooter = new OrderApplyFooter();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layDPGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.chkTermsAndConditions = new FenbeNor.BaseControls.Controls.CheckBox(this.components);
            this.layoutControlItem9 = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTermsAndConditions.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.chkTermsAndConditions);
            this.txLayoutControl1.Controls.Add(this.lblDisclaimer1);
            this.txLayoutControl1.Controls.Add(this.lnkTermsAndCondition);
            this.txLayoutControl1.Controls.Add(this.jointDetails1);
            this.txLayoutControl1.Controls.Add(this.ObjDPDetails);
            this.txLayoutControl1.Controls.Add(this.ObjTransactionDetail);
            this.txLayoutControl1.Controls.Add(this.ObjSchemeDetails);
            this.txLayoutControl1.Controls.Add(this.lblDisclaimer);
            this.txLayoutControl1.Controls.Add(this.ObjIOrderApplyFooter);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(439, 89, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.OptionsView.UseDefaultDragAndDropRendering = false;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(836, 359);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblDisclaimer1
            // 
            this.lblDisclaimer1.Location = new System.Drawing.Point(309, 320);
            this.lblDisclaimer1.Name = "lblDisclaimer1";
            this.lblDisclaimer1.Size = new System.Drawing.Size(133, 13);
            this.lblDisclaimer1.StyleController = this.txLayoutControl1;
            this.lblDisclaimer1.TabIndex = 11;
            this.lblDisclaimer1.Text = "and agree to abide by them";
            // 
            // lnkTermsAndCondition
            // 
            this.lnkTermsAndCondition.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lnkTermsAndCondition.Appearance.ForeColor = System.Drawing.Color.Blue;
            this.lnkTermsAndCondition.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lnkTermsAndCondition.Link = null;
            this.lnkTermsAndCondition.Location = new System.Drawing.Point(189, 320);
            this.lnkTermsAndCondition.MouseOverColor = System.Drawing.Color.FromArgb(0, 146, 211);
            this.lnkTermsAndCondition.Name = "lnkTermsAndCondition";
            this.lnkTermsAndCondition.OpenInAppBrowser = false;
            this.lnkTermsAndCondition.Size = new System.Drawing.Size(116, 13);
            this.lnkTermsAndCondition.StyleController = this.txLayoutControl1;
            this.lnkTermsAndCondition.TabIndex = 10;
            this.lnkTermsAndCondition.Text = "Terms && Conditions  ";
            this.lnkTermsAndCondition.TextAsLink = false;
            // 
            // jointDetails1
            // 
            this.jointDetails1.InvInfo = null;
            this.jointDetails1.Location = new System.Drawing.Point(5, 191);
            this.jointDetails1.Name = "jointDetails1";
            this.jointDetails1.Size = new System.Drawing.Size(826, 69);
            this.jointDetails1.TabIndex = 7;
            this.jointDetails1.TabStop = false;
            // 
            // ObjDPDetails
            // 
            this.ObjDPDetails.InvInfo = null;
            this.ObjDPDetails.Location = new System.Drawing.Point(2, 120);
            this.ObjDPDetails.Name = "ObjDPDetails";
            this.ObjDPDetails.Size = new System.Drawing.Size(832, 45);
            this.ObjDPDetails.TabIndex = 6;
            // 
            // ObjTransactionDetail
            // 
            this.ObjTransactionDetail.DPDetails = null;
            this.ObjTransactionDetail.Location = new System.Drawing.Point(2, 55);
            this.ObjTransactionDetail.Name = "ObjTransactionDetail";
            this.ObjTransactionDetail.ScriptData = null;
            this.ObjTransactionDetail.Size = new System.Drawing.Size(832, 61);
            this.ObjTransactionDetail.TabIndex = 5;
            // 
            // ObjSchemeDetails
            // 
            this.ObjSchemeDetails.Location = new System.Drawing.Point(2, 2);
            this.ObjSchemeDetails.Name = "ObjSchemeDetails";
            this.ObjSchemeDetails.Size = new System.Drawing.Size(832, 49);
            this.ObjSchemeDetails.TabIndex = 4;
            // 
            // lblDisclaimer
            // 
            this.lblDisclaimer.Location = new System.Drawing.Point(25, 320);
            this.lblDisclaimer.Name = "lblDisclaimer";
            this.lblDisclaimer.Size = new System.Drawing.Size(160, 13);
            this.lblDisclaimer.StyleController = this.txLayoutControl1;
            this.lblDisclaimer.TabIndex = 9;
            this.lblDisclaimer.Text = "I have read and understood the  ";
            // 
            // ObjIOrderApplyFooter
            // 
            this.ObjIOrderApplyFooter.InvInfo = null;
            this.ObjIOrderApplyFooter.Location = new System.Drawing.Point(2, 267);
            this.ObjIOrderApplyFooter.Name = "ObjIOrderApplyFooter";
            this.ObjIOrderApplyFooter.Size = new System.Drawing.Size(832, 49);
            this.ObjIOrderApplyFooter.TabIndex = 8;
            this.ObjIOrderApplyFooter.Load += new System.EventHandler(this.ObjIOrderApplyFooter_Load);
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem5,
            this.layDPGroup,
            this.emptySpaceItem1,
            this.layoutControlItem6,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem9});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(836, 359);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.ObjSchemeDetails;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem1.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(836, 53);
            this.layoutControlItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem1.Text = "layoutControlItem1";
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextToControlDistance = 0;
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.ObjTransactionDetail;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 53);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(0, 65);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(104, 65);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(836, 65);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.ObjDPDetails;
            this.layoutControlItem3.CustomizationFormText = "layoutControlItem3";
            this.layoutControlItem3.Location = new System.Drawing.Point(0, 118);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(0, 49);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(104, 49);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(836, 49);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.Text = "layoutControlItem3";
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextToControlDistance = 0;
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.ObjIOrderApplyFooter;
            this.layoutControlItem5.CustomizationFormText = "layoutControlItem5";
            this.layoutControlItem5.Location = new System.Drawing.Point(0, 265);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(0, 53);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(104, 53);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(836, 53);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.Text = "layoutControlItem5";
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextToControlDistance = 0;
            this.layoutControlItem5.TextVisible = false;
            // 
            // layDPGroup
            // 
            this.layDPGroup.CustomizationFormText = "Joint Details";
            this.layDPGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem4});
            this.layDPGroup.Location = new System.Drawing.Point(0, 167);
            this.layDPGroup.Name = "layDPGroup";
            this.layDPGroup.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layDPGroup.Size = new System.Drawing.Size(836, 98);
            this.layDPGroup.Text = "Joint Details";
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.jointDetails1;
            this.layoutControlItem4.CustomizationFormText = "layoutControlItem4";
            this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(0, 73);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(104, 73);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(830, 73);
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
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 341);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(836, 18);
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.lblDisclaimer;
            this.layoutControlItem6.CustomizationFormText = "layoutControlItem6";
            this.layoutControlItem6.Location = new System.Drawing.Point(23, 318);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(164, 23);
            this.layoutControlItem6.Text = "layoutControlItem6";
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextToControlDistance = 0;
            this.layoutControlItem6.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.lnkTermsAndCondition;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(187, 318);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(120, 23);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.lblDisclaimer1;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(307, 318);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(529, 23);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // chkTermsAndConditions
            // 
            this.chkTermsAndConditions.AutoSizeInLayoutControl = true;
            this.chkTermsAndConditions.EnableAutoFocus = true;
            this.chkTermsAndConditions.Location = new System.Drawing.Point(2, 320);
            this.chkTermsAndConditions.Name = "chkTermsAndConditions";
            this.chkTermsAndConditions.Properties.Caption = "";
            this.chkTermsAndConditions.Size = new System.Drawing.Size(19, 19);
            this.chkTermsAndConditions.StyleController = this.txLayoutControl1;
            this.chkTermsAndConditions.TabIndex = 12;
            // 
            // layoutControlItem9
            // 
            this.layoutControlItem9.Control = this.chkTermsAndConditions;
            this.layoutControlItem9.CustomizationFormText = "layoutControlItem9";
            this.layoutControlItem9.Location = new System.Drawing.Point(0, 318);
            this.layoutControlItem9.Name = "layoutControlItem9";
            this.layoutControlItem9.Size = new System.Drawing.Size(23, 23);
            this.layoutControlItem9.Text = "layoutControlItem9";
            this.layoutControlItem9.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem9.TextToControlDistance = 0;
            this.layoutControlItem9.TextVisible = false;
            // 
            // MFOrderEntry
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "MFOrderEntry";
            this.Size = new System.Drawing.Size(836, 359);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layDPGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTermsAndConditions.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem9)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Hosts subscribe here to carry out requests; each call passes a UIManagerTransactions and
        /// one of the labels "MFInvestorDetail", "MFValidateOrderQuery" or "Send CheckAPI MF
        /// Order".
        /// </summary>
        public event OperationCompeled OperationCompleted
        {
            add
            {

                // Lock-free subscribe. The loop reads the current delegate, builds the combined
                // one and swaps it in with CompareExchange. If another thread changed the field
                // between the read and the swap, the returned value differs and the loop retries,
                // so no handler is lost.
                OperationCompeled handler = OnOperationCompleted;
                OperationCompeled newHandler;
                do
                {
                    newHandler = handler;
                    // Delegate.Combine with a null first argument returns value itself, so the
                    // first subscription on an empty field needs no special case.
                    OperationCompeled cmp = (OperationCompeled)Delegate.Combine(newHandler, value);
                    handler = Interlocked.CompareExchange(ref OnOperationCompleted, cmp, newHandler);
                } while ((object)handler != (object)newHandler);
            }
            remove
            {
                // Same compare-and-swap retry as in add, but with Delegate.Remove, so a concurrent
                // add or remove is never overwritten.
                OperationCompeled handler = OnOperationCompleted;
                OperationCompeled newHandler;
                do
                {
                    newHandler = handler;
                    // Delegate.Remove returns the source unchanged when value is not in its list,
                    // so the swap still succeeds and the loop ends; removing the last handler
                    // stores null.
                    OperationCompeled cmp = (OperationCompeled)Delegate.Remove(newHandler, value);
                    handler = Interlocked.CompareExchange(ref OnOperationCompleted, cmp, newHandler);
                } while ((object)handler != (object)newHandler);
            }
        }
        /// <summary>
        /// Shares ObjInvInfo with the DTLQRYRP reply handler, so a value set here is replaced when
        /// the next investor reply arrives, and a reply is replaced by the next set.
        /// </summary>
        public InvestorDetailInfo InvInfo
        {
            get
            {
                return ObjInvInfo;
            }
            set
            {
                ObjInvInfo = value;
            }
        }
        /// <summary>
        /// Raised from the terms and conditions link with a synthetic bar item, so a host can route
        /// it through the same ItemClick handling it uses for menu entries.
        /// </summary>
        public event ItemClickEventHandler MFTermsAndConditionClicked
        {
            add
            {
                // Same lock-free compare-and-swap pattern as OperationCompleted, applied to the
                // terms and conditions click event.
                ItemClickEventHandler handler = MFTermsAndConditionClickedEvent;

                ItemClickEventHandler newHandler;
                do
                {
                    newHandler = handler;
                    ItemClickEventHandler cmp = (ItemClickEventHandler)Delegate.Combine(newHandler, value);
                    handler = Interlocked.CompareExchange(ref MFTermsAndConditionClickedEvent, cmp, newHandler);
                } while ((object)handler != (object)newHandler);
            }
            remove
            {
                ItemClickEventHandler handler = MFTermsAndConditionClickedEvent;
                ItemClickEventHandler newHandler;
                do
                {
                    newHandler = handler;
                    ItemClickEventHandler cmp = (ItemClickEventHandler)Delegate.Remove(newHandler, value);
                    handler = Interlocked.CompareExchange(ref MFTermsAndConditionClickedEvent, cmp, newHandler);
                } while ((object)handler != (object)newHandler);
            }
        }
        /// <summary>
        /// Plain storage with no checks; both request paths stamp this value onto each outgoing
        /// UIManagerTransactions.
        /// </summary>
        public string RequestType
        {
            get
            {
                return this.m_sRequestType;
            }
            set
            {
                this.m_sRequestType = value;
            }
        }

        #region Methods

        /// <summary>
        /// Only the scheme panel is filled here. The transaction type and frequency flags are set
        /// separately, by ObjSchemeName_EditValueChanged, when the scheme name's edit value
        /// changes.
        /// </summary>
        public void PopulateData(MFInstrumentMaster Item)
        {
            ObjSchemeDetails.PopulateData(Item);
        }

        /// <summary>
        /// Attaches seven handlers: the static server reply event, four events of the transaction
        /// and footer panels, the scheme name's EditValueChanged and the terms link's Click.
        /// </summary>
        private void SubscribeEvents()
        {
            // Each handler is removed before it is added, so calling SubscribeEvents more than
            // once never attaches a handler twice. This matters most for the static CacheManager
            // event, which would otherwise deliver each server reply twice. That event also keeps
            // a reference to this control for as long as the handler stays attached.
            CacheManager.CacheManager.ServerDataRecived -= CacheManager_ServerDataRecived;
            CacheManager.CacheManager.ServerDataRecived += CacheManager_ServerDataRecived;
            this.ObjTransactionDetail.OnGetDetailsClick -= ObjTransactionDetail_OnGetDetailsClick;
            this.ObjTransactionDetail.OnGetDetailsClick += ObjTransactionDetail_OnGetDetailsClick;
            this.ObjIOrderApplyFooter.OnAcceptClick -= ObjIOrderApplyFooter_OnAcceptClick;
            this.ObjIOrderApplyFooter.OnAcceptClick += ObjIOrderApplyFooter_OnAcceptClick;
            this.ObjIOrderApplyFooter.OnCancelClick -= ObjIOrderApplyFooter_OnCancelClick;
            this.ObjIOrderApplyFooter.OnCancelClick += ObjIOrderApplyFooter_OnCancelClick;
            this.ObjTransactionDetail.OnTransactionChange -= ObjTransactionDetail_OnTransactionChange;
            this.ObjTransactionDetail.OnTransactionChange += ObjTransactionDetail_OnTransactionChange;
            this.ObjSchemeDetails.ObjSchemeName.EditValueChanged -= new EventHandler(this.ObjSchemeName_EditValueChanged);
            this.ObjSchemeDetails.ObjSchemeName.EditValueChanged += new EventHandler(this.ObjSchemeName_EditValueChanged);
            this.lnkTermsAndCondition.Click -= new EventHandler(this.lnkTermsAndCondition_Click);
            this.lnkTermsAndCondition.Click += new EventHandler(this.lnkTermsAndCondition_Click);
        }

        /// <summary>
        /// Forwards the link label as sender, not the synthetic bar item, so subscribers that need
        /// the menu name read it from the event arguments.
        /// </summary>
        private void lnkTermsAndCondition_Click(object sender, EventArgs e)
        {
            if (MFTermsAndConditionClickedEvent != null)
            {
                // A throwaway BarButtonItem carries the menu name "MNU_MFTERMSANDCONDITION", so
                // subscribers can treat this link like a menu item click. Nothing is raised when
                // there are no subscribers.
                BarButtonItem item = new BarButtonItem();
                // The link argument is null because the item sits on no bar; only Item and its
                // Name carry information.
                ItemClickEventArgs menu = new ItemClickEventArgs(item, null);
                menu.Item.Name = "MNU_MFTERMSANDCONDITION";
                MFTermsAndConditionClickedEvent(sender, menu);
            }
        }

        /// <summary>
        /// Runs each time the scheme name value changes. It returns nothing: its effect is the
        /// Active flags on the shared cache lists, the SIP date fields on TransactionDetail and the
        /// two combos rebound at the end.
        /// </summary>
        private void ObjSchemeName_EditValueChanged(object sender, EventArgs e)
        {
            ThreadSafeBindingList<string> schemeCode = null;
            schemeCode = new ThreadSafeBindingList<string>();
            string strSchemeCode = null;
            string strTransactionType = null;
            string[] strTransactionArray = null;
            string strSIPDates = null;
            string[] strSIPArray = null;
            MFMaster ObjScheme = null;
            MFInstrumentMaster mfMaster = null;
            // The selected scheme row drives everything below. A null selection (a cleared or
            // unmatched scheme) turns off all four transaction types in the else branch further
            // down.
            ObjScheme = (MFMaster)this.ObjSchemeDetails.ObjSchemeName.GetSelectedDataRow();
            if (ObjScheme != null)
            {
                // The lookup key is Exchange_AMC_SchemeName. For example, exchange "NSE", AMC
                // "ABC" and scheme "Growth" give "NSE_ABC_Growth". The first returned item is then
                // appended to form the symbol key "NSE_ABC_Growth_<item>".
                schemeCode = CacheManager.CacheManager.GetMFExchAMCSchemeItems(this.ObjSchemeDetails.ObjExchange.Text + "_" + this.ObjSchemeDetails.ObjAMCName.Text + "_" + ObjScheme.SchemeName);
                // ElementAt(0) throws if the cache returns an empty list for this key.
                strSchemeCode = schemeCode.ElementAt(0);
                string strSchemeKey = this.ObjSchemeDetails.ObjExchange.Text + "_" + this.ObjSchemeDetails.ObjAMCName.Text + "_" + ObjScheme.SchemeName + "_" + strSchemeCode;

                if (CacheManager.CacheManager.ExchangeAMCSymbolPlanDictonary.ContainsKey(strSchemeKey) && CacheManager.CacheManager.ExchangeAMCSymbolPlanDictonary.ContainsKey(strSchemeKey))
                {
                    // mfMaster stays null when the symbol key is not in the dictionary. The else
                    // branch then disables every transaction type.
                    mfMaster = CacheManager.CacheManager.GetMFInsrumentMaster[CacheManager.CacheManager.ExchangeAMCSymbolPlanDictonary[strSchemeKey]];
                }

                // Besides a resolved instrument, its PMFItemData must be present; a master without
                // it is handled like a missing one, and every transaction type is switched off.
                if (mfMaster != null && mfMaster.PMFItemData != null)
                {
                    // Scratch references into the cache lists: e1 walks the four transaction type
                    // slots and e2 the frequencies. FenbenorEnum is a reference type, so setting
                    // Active through them changes the cached objects themselves.
                    FenbenorEnum e1 = null;
                    FenbenorEnum e2 = null;
                    // MFTransactionType is a shared cache list. Slots 0 to 3 follow the four flags
                    // checked here: purchase, additional purchase, redeem and SIP. Setting Active
                    // changes the list for every user of the cache, not just this screen. Only the
                    // exact value "N" disables a type; any other value, including null, enables
                    // it.
                    if (mfMaster.PMFItemData.IsPurchaseAvailable == "N")
                    {
                        e1 = CacheManager.CacheManager.MFTransactionType[0];
                        e1.Active = false;
                    }
                    else
                    {
                        e1 = CacheManager.CacheManager.MFTransactionType[0];
                        e1.Active = true;
                    }

                    if (mfMaster.PMFItemData.IsAddPurchaseAvailable == "N")
                    {
                        e1 = CacheManager.CacheManager.MFTransactionType[1];
                        e1.Active = false;
                    }
                    else
                    {
                        e1 = CacheManager.CacheManager.MFTransactionType[1];
                        e1.Active = true;
                    }
                    if (mfMaster.PMFItemData.IsRedeemAvailable == "N")
                    {
                        e1 = CacheManager.CacheManager.MFTransactionType[2];
                        e1.Active = false;
                    }
                    else
                    {
                        e1 = CacheManager.CacheManager.MFTransactionType[2];
                        e1.Active = true;
                    }
                    // SIP is the one type whose enabled branch does more than set a flag: it also
                    // parses the frequencies and dates that feed the frequency combo and
                    // TransactionDetail.
                    if (mfMaster.PMFItemData.IsSIPAvailable == "N")
                    {
                        e1 = CacheManager.CacheManager.MFTransactionType[3];
                        e1.Active = false;
                    }
                    else
                    {
                        e1 = CacheManager.CacheManager.MFTransactionType[3];
                        e1.Active = true;
                        // SIP frequencies arrive '/'-separated and SIP dates '#'-separated. Both
                        // are parsed only when SIP is available, so strSIPArray stays null
                        // otherwise and the date loop below is skipped.
                        if (mfMaster.PMFItemData.SIPFreq != null)
                        {
                            strTransactionType = mfMaster.PMFItemData.SIPFreq;
                        }
                        // When SIPFreq is null or empty, no array is built and the frequency loops
                        // are skipped, so the frequency flags keep whatever the previous scheme or
                        // ClearFields left.
                        if (!string.IsNullOrEmpty(strTransactionType))
                        {
                            // A trailing slash leaves an empty last element. For example,
                            // "MONTHLY/" gives "MONTHLY" and "", and the empty entry matches only
                            // a frequency whose APIValue is empty.
                            strTransactionArray = strTransactionType.Split('/');
                        }
                        if (mfMaster.PMFItemData.SIPDates != null)
                        {
                            strSIPDates = mfMaster.PMFItemData.SIPDates;
                        }
                        if (!string.IsNullOrEmpty(strSIPDates))
                        {
                            // Each '#' separates one frequency entry. A value of the form
                            // "X:a#Y:b" yields the entries "X:a" and "Y:b", which the loop after
                            // the SIP branch handles.
                            strSIPArray = strSIPDates.Split('#');
                        }

                        if (strTransactionArray != null && strTransactionArray.Length > 0)
                        {
                            // Every frequency is first switched off, and then only those listed in
                            // SIPFreq are switched back on. The comparison ignores case because
                            // both sides are upper-cased. For example, "monthly/Quarterly" enables
                            // the frequencies whose APIValue is "MONTHLY" or "QUARTERLY" in any
                            // case.
                            for (int Trnsn = 0; Trnsn < CacheManager.CacheManager.MFFrequency.Count; Trnsn++)
                            {
                                e2 = CacheManager.CacheManager.MFFrequency[Trnsn];
                                e2.Active = false;
                            }
                            // A name listed twice just sets the same flag twice, and a name with
                            // no matching APIValue enables nothing.
                            for (int Trnsn = 0; Trnsn < strTransactionArray.Length; Trnsn++)
                            {
                                for (int Txn = 0; Txn < CacheManager.CacheManager.MFFrequency.Count; Txn++)
                                {
                                    if (strTransactionArray[Trnsn].ToUpper() == CacheManager.CacheManager.MFFrequency[Txn].APIValue.ToUpper())
                                    {
                                        e2 = CacheManager.CacheManager.MFFrequency[Txn];
                                        e2.Active = true;
                                    }
                                }
                            }
                        }
                    }
                    if (strSIPArray != null && strSIPArray.Length > 0)
                    {
                        // Each date entry has the form "<frequency>:<dates>". The trimmed key is
                        // compared case-sensitively with the APIValue of MFFrequency slots 0 to 4,
                        // in the order daily, weekly, monthly, quarterly, yearly. The cache
                        // therefore needs at least five frequencies. An entry without ':' throws
                        // when index 1 is read.
                        for (int Key = 0; Key < strSIPArray.Length; Key++)
                        {
                            string uneditedString = strSIPArray[Key];
                            string[] editedString = null;
                            // Only the first two parts are used. An entry such as "X:a:b" splits
                            // into three parts and stores "a", dropping what follows the second
                            // colon.
                            editedString = uneditedString.Split(':');
                            if (editedString[0].Trim() == CacheManager.CacheManager.MFFrequency[0].APIValue)
                            {
                                // The text after the colon is stored as is, without trimming.
                                // Entries whose key matches none of the five APIValues are
                                // skipped, and a later entry with the same key overwrites an
                                // earlier one.
                                ObjTransactionDetail.sipDaily = editedString[1];
                            }
                            else if (editedString[0].Trim() == CacheManager.CacheManager.MFFrequency[1].APIValue)
                            {
                                ObjTransactionDetail.sipWeekly = editedString[1];
                            }
                            else if (editedString[0].Trim() == CacheManager.CacheManager.MFFrequency[2].APIValue)
                            {
                                ObjTransactionDetail.sipMonthly = editedString[1];
                            }
                            else if (editedString[0].Trim() == CacheManager.CacheManager.MFFrequency[3].APIValue)
                            {
                                ObjTransactionDetail.sipQuarterly = editedString[1];
                            }
                            else if (editedString[0].Trim() == CacheManager.CacheManager.MFFrequency[4].APIValue)
                            {
                                ObjTransactionDetail.sipYearly = editedString[1];
                            }
                        }
                    }
                }
                else
                {
                    // Exactly four transaction type slots are assumed here. The list must hold at
                    // least four items.
                    for (int i = 0; i < 4; i++)
                    {
                        FenbenorEnum txnTypeEnum = null;
                        txnTypeEnum = CacheManager.CacheManager.MFTransactionType[i];
                        txnTypeEnum.Active = false;
                    }
                }
            }
            else
            {
                for (int i = 0; i < 4; i++)
                {
                    FenbenorEnum txnTypeEnum = null;
                    txnTypeEnum = CacheManager.CacheManager.MFTransactionType[i];
                    txnTypeEnum.Active = false;
                }
            }
            // The type and frequency combos are rebound after the Active flags change, so the user
            // only sees the options allowed for this scheme.
            this.ObjTransactionDetail.ObjTxnType.BindControl();
            this.ObjTransactionDetail.ObjFrequency.BindControl(null);
        }

        private void ObjTransactionDetail_OnTransactionChange(object DeliveryMode, EventArgs e)
        {
            // The delivery mode object from TransactionDetail is passed straight to DPDetails, so
            // the depository fields follow the selected mode.
            this.ObjDPDetails.PerformDeliveryChange(DeliveryMode, e);
        }

        /// <summary>
        /// Called only from the constructor, after the handlers are attached.
        /// </summary>
        private void EnableControls()
        {
            try
            {
                // The screen starts in "Demat" mode. A failure here is logged only, so
                // construction still completes.
                this.ObjDPDetails.PerformDeliveryChange("Demat", null);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Assumes this control sits in the control container of a DevExpress DockPanel, which puts
        /// the panel two Parent steps up. In any other host the as-cast yields null, and the Close
        /// call throws a NullReferenceException.
        /// </summary>
        private void ObjIOrderApplyFooter_OnCancelClick(object sender, EventArgs e)
        {
            (this.Parent.Parent as DockPanel).Close();
        }

        private void ObjIOrderApplyFooter_OnAcceptClick(object sender, EventArgs e)
        {
            // The order is built and sent only after CheckValidation passes. The fields are then
            // cleared, which also resets the shared transaction type and frequency flags. An order
            // that ValidateMFOrderAdd stops with a message keeps what the user entered.
            if (CheckValidation())
            {
                if (ValidateMFOrderAdd())
                {
                    ClearFields();
                }
            }
        }

        /// <summary>
        /// Every step runs inside one try block, so an exception part way leaves the later fields
        /// as they were and is only logged. ObjInvInfo and CurrentHoldings are not touched, so the
        /// last investor reply stays in place.
        /// </summary>
        private void ClearFields()
        {
            try
            {
                // The scheme is cleared first. When its EditValueChanged handler runs, it finds no
                // selection and switches the four transaction types off, before the loops below
                // clear the rest.
                this.ObjSchemeDetails.ObjSchemeName.EditValue = null;
                this.ObjSchemeDetails.ObjSeries.EditValue = null;
                this.ObjTransactionDetail.ClientID.EditValue = null;
                // These flags live in the shared cache, so clearing them also clears them for any
                // other screen that binds the same lists.
                for (int i = 0; i < CacheManager.CacheManager.MFTransactionType.Count; i++)
                {
                    FenbenorEnum e = null;
                    e = CacheManager.CacheManager.MFTransactionType[i];
                    // The flag is written only when it is set, so entries that are already
                    // inactive are left alone.
                    if (e.Active)
                    {
                        e.Active = false;
                    }
                }

                for (int i = 0; i < CacheManager.CacheManager.MFFrequency.Count; i++)
                {
                    FenbenorEnum e = null;
                    e = CacheManager.CacheManager.MFFrequency[i];
                    if (e.Active)
                    {
                        e.Active = false;
                    }
                }
                // Only the transaction type combo is rebound here; the frequency combo keeps its
                // last binding until a scheme change rebinds it.
                this.ObjTransactionDetail.ObjTxnType.BindControl();
                this.ObjTransactionDetail.ObjAmount.Text = string.Empty;
                this.ObjTransactionDetail.ObjUnits.Text = string.Empty;
                this.ObjTransactionDetail.ObjDate.Text = string.Empty;
                this.ObjDPDetails.BindParticipantDPIDAccount(null);
                // The mode of holding is blanked. Until a new investor reply sets "Single" or
                // "Joint" again, an order maps it to AccountHoldingType "3".
                this.ObjDPDetails.ObjMOH.Text = string.Empty;
                // The joint holder names and PANs are blanked, so the next DTLQRYRP reply is what
                // fills them again.
                this.jointDetails1.ObjPrimaryHolderName.Text = string.Empty;
                this.jointDetails1.ObjSecondaryHolderName.Text = string.Empty;
                this.jointDetails1.ObjThirdHolderName.Text = string.Empty;
                this.jointDetails1.ObjPrimaryHolderPAN.Text = string.Empty;
                this.jointDetails1.ObjSecondaryHolderPAN.Text = string.Empty;
                this.jointDetails1.ObjThirdHolderPAN.Text = string.Empty;
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        /// <summary>
        /// Fills six parts of one InvestMaster: OrdersInfo, AdditionalBankInfo, DPDetailInfo,
        /// JointDPDetailInfo, InvestorDetailInfo and SystamaticInfo. Every early return happens
        /// before the send, and once the send is reached the method returns true without waiting
        /// for any reply.
        /// </summary>
        private bool ValidateMFOrderAdd()
        {
            // Builds the "MFCKREQ" request from the screen and the investor details last loaded by
            // "DTLQRYRP". ObjInvInfo must already be set, or the first dereference throws. The
            // request is sent through OperationCompleted, which therefore needs at least one
            // subscriber. Returns false when the order is stopped with a message and nothing is
            // sent.
            InvestMaster ObjOrder = new InvestMaster();
            string strExchange = null;
            // The same "Y" description flag is also set on the holdings query in
            // ObjTransactionDetail_OnGetDetailsClick.
            ObjOrder.OrdersInfo.DescriptionRequiredFlag = "Y";

            if (this.ObjTransactionDetail.ObjDeliveryMode.Text == "Physical")
            {
                ObjOrder.OrdersInfo.SettlementType = "D";
            }
            else
            {
                ObjOrder.OrdersInfo.SettlementType = "D";
            }
            // The client ID comes from the text box at send time, while the name and nationality
            // come from the stored investor reply.
            ObjOrder.OrdersInfo.ClientID = this.ObjTransactionDetail.ClientID.Text;
            ObjOrder.OrdersInfo.ClientName = this.ObjInvInfo.FirstApplicantName;
            ObjOrder.OrdersInfo.Nationality = this.ObjInvInfo.Nationality;
            ObjOrder.OrdersInfo.NoOfOrderLegs = 0;

            ThreadSafeBindingList<string> schemeCode = null;
            // CheckValidation only checks that the scheme text is not empty, so a selected data
            // row is assumed here; the SchemeName read below dereferences it.
            MFMaster ObjScheme = (MFMaster)this.ObjSchemeDetails.ObjSchemeName.GetSelectedDataRow();
            // The scheme key is built the same way as in ObjSchemeName_EditValueChanged, so both
            // places resolve the same unique symbol.
            schemeCode = CacheManager.CacheManager.GetMFExchAMCSchemeItems(this.ObjSchemeDetails.ObjExchange.Text + "_" + this.ObjSchemeDetails.ObjAMCName.Text + "_" + ObjScheme.SchemeName);
            strExchange = schemeCode.ElementAt(0);
            string strSchemeKey = this.ObjSchemeDetails.ObjExchange.Text + "_" + this.ObjSchemeDetails.ObjAMCName.Text + "_" + ObjScheme.SchemeName + "_" + strExchange;

            // When the key is missing, IpoMfUniqueSymbol stays unset. The non-"Scheme Name" branch
            // below then indexes the instrument master with that value.
            if (CacheManager.CacheManager.ExchangeAMCSymbolPlanDictonary.ContainsKey(strSchemeKey))
            {
                ObjOrder.OrdersInfo.IpoMfUniqueSymbol = CacheManager.CacheManager.ExchangeAMCSymbolPlanDictonary[strSchemeKey];
                ObjOrder.OrdersInfo.Symbol = CacheManager.CacheManager.ExchangeAMCSymbolPlanDictonary[strSchemeKey];
            }
            // The series is read from the series editor text, and it also decides the reinvest
            // flag set just below.
            ObjOrder.OrdersInfo.Series = this.ObjSchemeDetails.ObjSeries.Text;
            // The series code sets the flag: "DR" gives "Y", "DP" gives "N", and any other series
            // gives "Z".
            if (ObjOrder.OrdersInfo.Series == "DR")
            {
                ObjOrder.OrdersInfo.BidTypeorDividentReinvestFlag = "Y";
            }
            else if (ObjOrder.OrdersInfo.Series == "DP")
            {
                ObjOrder.OrdersInfo.BidTypeorDividentReinvestFlag = "N";
            }
            else
            {
                ObjOrder.OrdersInfo.BidTypeorDividentReinvestFlag = "Z";
            }
            // Fixed header values: the "MF" code matches the one sent in both detail requests, and
            // the application number and prefix go out as "0" and two spaces.
            ObjOrder.OrdersInfo.CIFFCode = "MF";
            ObjOrder.OrdersInfo.ExDestination = this.ObjSchemeDetails.ObjExchange.Text;
            ObjOrder.OrdersInfo.AppNoPrefix = "  ";
            ObjOrder.OrdersInfo.ApplicationNumber = "0";
            // The currency is fixed to "INR" for every order.
            ObjOrder.OrdersInfo.Currency = "INR";

            // The length goes into a 16-bit field. A name longer than 32767 characters would
            // overflow Convert.ToInt16.
            ObjOrder.OrdersInfo.FundLength = Convert.ToInt16(this.ObjSchemeDetails.ObjSchemeName.Text.Length);
            // FundValue is the raw scheme name text, and FundLength above is its character count;
            // for example, a 12-character name gives FundLength 12.
            ObjOrder.OrdersInfo.FundValue = this.ObjSchemeDetails.ObjSchemeName.Text;
            string strSymbol;
            // With the "Scheme Name" option the scheme value is the display name. With any other
            // option it is "<Symbol>-<Series>" taken from the cached instrument, for example
            // "ABCG-DR".
            if (this.ObjSchemeDetails.ObjOption.Text == "Scheme Name")
            {
                ObjOrder.OrdersInfo.SchemeLength = Convert.ToInt16(this.ObjSchemeDetails.ObjSchemeName.Text.Length);
                ObjOrder.OrdersInfo.SchemeValue = this.ObjSchemeDetails.ObjSchemeName.Text;
            }
            else
            {
                // The symbol resolved through ExchangeAMCSymbolPlanDictonary above is the key into
                // the instrument master that supplies the symbol and series.
                strSymbol = ObjOrder.OrdersInfo.IpoMfUniqueSymbol;
                ObjOrder.OrdersInfo.SchemeLength = Convert.ToInt16(this.ObjSchemeDetails.ObjSchemeName.Text.Length);
                ObjOrder.OrdersInfo.SchemeValue = CacheManager.CacheManager.GetMFInsrumentMaster[strSymbol].PMFItemData.Symbol + "-" + CacheManager.CacheManager.GetMFInsrumentMaster[strSymbol].PMFItemData.Series;
            }
            // The switch-to fields are sent blank. NewSchemeLength 2 equals the length of the
            // two-space NewSchemeValue, the same length-plus-value pairing used by the fund and
            // scheme fields.
            ObjOrder.OrdersInfo.IpoMfUniqueSymbolforSwitchto = "  ";
            ObjOrder.OrdersInfo.NewSchemeLength = 2;
            ObjOrder.OrdersInfo.NewSchemeValue = "  ";
            double value;
            // A failed parse leaves the value at 0 rather than rejecting the order. For amounts,
            // long.TryParse also returns 0 for a decimal input such as "100.50".
            if (this.ObjTransactionDetail.ObjUnits.Text.ToString() != "" && this.ObjTransactionDetail.ObjUnits.EditValue != null)
            {
                value = 0;
                // Double.TryParse without a culture argument uses the current culture, so the
                // decimal separator it accepts depends on the machine settings.
                Double.TryParse(this.ObjTransactionDetail.ObjUnits.EditValue.ToString(), out value);
                ObjOrder.OrdersInfo.MFUnits = value;
            }
            if (this.ObjTransactionDetail.ObjAmount.Text.ToString() != "" && this.ObjTransactionDetail.ObjAmount.EditValue != null)
            {
                long amount = 0;
                long.TryParse(this.ObjTransactionDetail.ObjAmount.EditValue.ToString(), out amount);
                ObjOrder.OrdersInfo.MFAmount = amount;
            }
            // A "NEW" folio sends an empty account number, so no existing folio is referenced.
            if (this.ObjDPDetails.ObjFolioAcNo.Text == "NEW")
            {
                ObjOrder.OrdersInfo.MfAccNo = "";
                ObjOrder.OrdersInfo.MFToAccNo = "";
            }
            else
            {
                // An existing folio is sent as typed; MFToAccNo is blank in both branches.
                ObjOrder.OrdersInfo.MfAccNo = this.ObjDPDetails.ObjFolioAcNo.Text;
                ObjOrder.OrdersInfo.MFToAccNo = "";
            }
            // Bidder type and tax status are sent as two spaces, the PAN comes from the stored
            // investor, and the remaining three fields are fixed codes.
            ObjOrder.OrdersInfo.BidderType = "  ";
            ObjOrder.OrdersInfo.InvestorTaxStatus = "  ";
            ObjOrder.OrdersInfo.PANNumber = this.ObjInvInfo.PanNumber;
            ObjOrder.OrdersInfo.ClientAppType = "GU";
            ObjOrder.OrdersInfo.NomineFlag = "N";
            ObjOrder.OrdersInfo.AddnlInfoAvalorMFInfoAvail = "G";

            //AccountHoldingType
            if (this.ObjDPDetails.ObjMOH.Text.Trim() == "Single")
            {
                ObjOrder.AdditionalBankInfo.AccountHoldingType = "1";
            }
            else if (this.ObjDPDetails.ObjMOH.Text.Trim() == "Joint")
            {
                ObjOrder.AdditionalBankInfo.AccountHoldingType = "2";
            }
            else
            {
                // Any other text maps to "3". This includes the empty text that ClearFields
                // leaves, so an order placed before a new investor reply sends "3".
                ObjOrder.AdditionalBankInfo.AccountHoldingType = "3";
            }

            // The IFSC code field carries the fixed text "IFSC", not a value from the bank row.
            ObjOrder.AdditionalBankInfo.IFSCCode = "IFSC";

            string[] strArrDpAccNo;
            if (this.ObjTransactionDetail.ObjDeliveryMode.Text == "Physical")
            {

                // Physical delivery sends every depository field empty.
                ObjOrder.DPDetailInfo.DpNo = string.Empty;
                ObjOrder.DPDetailInfo.InvDpAccNo = string.Empty;

                ObjOrder.DPDetailInfo.DepName = string.Empty;
                ObjOrder.DPDetailInfo.PartDepName = string.Empty;
            }
            else
            {
                strArrDpAccNo = null;
                // The DP number text is expected as "<dpno>-<account>". For example, "IN300-1234"
                // gives DpNo "IN300" and account "1234". Text without '-' has no second element,
                // and reading it throws.
                strArrDpAccNo = this.ObjDPDetails.ObjDPNO.Text.Split('-');
                // An empty DP text splits into a single empty element, so these checks leave DpNo
                // and InvDpAccNo unset and index 1 is never read.
                if (strArrDpAccNo[0] != string.Empty)
                {
                    ObjOrder.DPDetailInfo.DpNo = strArrDpAccNo[0];
                }
                if (strArrDpAccNo[0] != string.Empty)
                {
                    ObjOrder.DPDetailInfo.InvDpAccNo = strArrDpAccNo[1];
                }
                ObjOrder.DPDetailInfo.DepName = "  ";
                // The participant name is the first applicant from the stored investor reply.
                ObjOrder.DPDetailInfo.PartDepName = this.ObjInvInfo.FirstApplicantName;
            }
            // Only the second holder's name is trimmed; the third holder's name and both PANs are
            // sent as typed.
            ObjOrder.JointDPDetailInfo.ApplicantName2 = this.jointDetails1.ObjSecondaryHolderName.Text.Trim();
            ObjOrder.JointDPDetailInfo.ApplicantPAN2 = this.jointDetails1.ObjSecondaryHolderPAN.Text;
            // Circles and salutations for all three applicants are sent as two spaces.
            ObjOrder.JointDPDetailInfo.ApplicantCircle2 = "  ";
            ObjOrder.JointDPDetailInfo.ApplicantName3 = this.jointDetails1.ObjThirdHolderName.Text;
            ObjOrder.JointDPDetailInfo.ApplicantPAN3 = this.jointDetails1.ObjThirdHolderPAN.Text;
            ObjOrder.JointDPDetailInfo.ApplicantCircle3 = "  ";
            ObjOrder.JointDPDetailInfo.ApplicantCircle1 = "  ";
            ObjOrder.JointDPDetailInfo.ApplicantSalutation1 = "  ";
            ObjOrder.JointDPDetailInfo.ApplicantSalutation2 = "  ";
            ObjOrder.JointDPDetailInfo.ApplicantSalutation3 = "  ";

            //Investor Details
            ObjOrder.InvestorDetailInfo.FirstApplicantName = this.ObjInvInfo.FirstApplicantName;
            // Middle and last names are copied without the blank fallback used for the fields
            // below, so they can be sent empty or null.
            ObjOrder.InvestorDetailInfo.MiddleName = this.ObjInvInfo.MiddleName;
            ObjOrder.InvestorDetailInfo.LastName = this.ObjInvInfo.LastName;
            // Blank or missing investor fields are replaced with placeholders: "0" for numeric
            // fields such as phone and PIN, "-" for address and text fields, and " " for email.
            if (this.ObjInvInfo.ContactNumber != null && this.ObjInvInfo.ContactNumber.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.ContactNumber = this.ObjInvInfo.ContactNumber;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.ContactNumber = "0";
            }
            ObjOrder.InvestorDetailInfo.AddressHomeFlag = "Y";
            if (this.ObjInvInfo.EmailID != null && this.ObjInvInfo.EmailID.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.EmailID = this.ObjInvInfo.EmailID;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.EmailID = " ";
            }
            if (this.ObjInvInfo.InvResidAddrLine1 != null && this.ObjInvInfo.InvResidAddrLine1.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.InvResidAddrLine1 = this.ObjInvInfo.InvResidAddrLine1;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.InvResidAddrLine1 = "-";
            }
            if (this.ObjInvInfo.InvResidAddrLine2 != null && this.ObjInvInfo.InvResidAddrLine2.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.InvResidAddrLine2 = this.ObjInvInfo.InvResidAddrLine2;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.InvResidAddrLine2 = "-";
            }
            if (this.ObjInvInfo.InvResidAddrLine3 != null && this.ObjInvInfo.InvResidAddrLine3.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.InvResidAddrLine3 = this.ObjInvInfo.InvResidAddrLine3;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.InvResidAddrLine3 = "-";
            }
            // DOB is copied as is, with no placeholder.
            ObjOrder.InvestorDetailInfo.DOB = this.ObjInvInfo.DOB;
            if (this.ObjInvInfo.PinCode != null && this.ObjInvInfo.PinCode.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.PinCode = this.ObjInvInfo.PinCode;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.PinCode = "0";
            }
            if (this.ObjInvInfo.City != null && this.ObjInvInfo.City.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.City = this.ObjInvInfo.City;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.City = "-";
            }
            if (this.ObjInvInfo.State != null && this.ObjInvInfo.State.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.State = this.ObjInvInfo.State;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.State = "-";
            }
            if (this.ObjInvInfo.Country != null && this.ObjInvInfo.Country.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.Country = this.ObjInvInfo.Country;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.Country = "-";
            }
            if (this.ObjInvInfo.FatherHusbandName != null && this.ObjInvInfo.FatherHusbandName.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.FatherHusbandName = this.ObjInvInfo.FatherHusbandName;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.FatherHusbandName = "-";
            }
            if (this.ObjInvInfo.Occupation != null && this.ObjInvInfo.Occupation.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.Occupation = this.ObjInvInfo.Occupation;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.Occupation = "-";
            }
            // The office telephone number is written into InvOfficeAddrLine1, with "-" as its
            // placeholder like the address fields.
            if (this.ObjInvInfo.OfficeTelNO != null && this.ObjInvInfo.OfficeTelNO.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.InvOfficeAddrLine1 = this.ObjInvInfo.OfficeTelNO;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.InvOfficeAddrLine1 = "-";
            }
            if (this.ObjInvInfo.ResTelNO != null && this.ObjInvInfo.ResTelNO.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.ResPhoneNumber = this.ObjInvInfo.ResTelNO;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.ResPhoneNumber = "0";
            }
            if (this.ObjInvInfo.FaxPhoneNumber != null && this.ObjInvInfo.FaxPhoneNumber.Trim() != "")
            {
                ObjOrder.InvestorDetailInfo.FaxPhoneNumber = this.ObjInvInfo.FaxPhoneNumber;
            }
            else
            {
                ObjOrder.InvestorDetailInfo.FaxPhoneNumber = "0";
            }

            // The investor is sent as not a minor on every order.
            ObjOrder.InvestorDetailInfo.MinorFlag = "N";
            //Transaction Info
            ObjOrder.OrdersInfo.TransactDate = 0;
            ObjOrder.OrdersInfo.Transacttime = 0;
            ObjOrder.OrdersInfo.MapInId = "MAPIN ID";
            // PhoneNo follows the residential phone rule used for ResPhoneNumber: the number when
            // present, otherwise "0".
            if (this.ObjInvInfo.ResTelNO != null && this.ObjInvInfo.ResTelNO.Trim() != "")
            {
                ObjOrder.OrdersInfo.PhoneNo = this.ObjInvInfo.ResTelNO;
            }
            else
            {
                ObjOrder.OrdersInfo.PhoneNo = "0";
            }
            // CloseAllUnitsFlag and PayoutMechanism are fixed for every order.
            ObjOrder.OrdersInfo.CloseAllUnitsFlag = "N";
            ObjOrder.OrdersInfo.PayoutMechanism = "1";


            // The four type checks are separate ifs on exact text, so at most one matches. Any
            // other text leaves Side and PaymentMode unset, because CheckValidation rejects only
            // empty text, not unknown text.
            if (this.ObjTransactionDetail.ObjTxnType.Text == "Purchase")
            {
                // Purchase is sent as side "1" with payment mode "2". The bank details come from
                // the selected bank row for a "NEW" folio, or from the first cached holding for an
                // existing folio.
                ObjOrder.OrdersInfo.Side = "1";

                ObjOrder.OrdersInfo.PaymentMode = "2";
                // When the folio editor is disabled, neither folio branch runs and no bank fields
                // are set.
                if (this.ObjDPDetails.ObjFolioAcNo.Enabled && this.ObjDPDetails.ObjFolioAcNo.Text == "NEW")
                {
                    // "Select a New Bank" is the placeholder row. Choosing it stops the order with
                    // a message, and nothing is sent.
                    if (this.ObjDPDetails.ObjBankAccount.Text != "Select a New Bank")
                    {
                        BankDetailInfo ObjBankMaster = null;
                        // The selected bank row supplies the account number, type, branch, bank
                        // name and bank ID; BankCity is a single space.
                        ObjBankMaster = (BankDetailInfo)this.ObjDPDetails.ObjBankAccount.GetSelectedDataRow();
                        ObjOrder.AdditionalBankInfo.BankAccountNo = ObjBankMaster.InvBankAccNo;
                        ObjOrder.AdditionalBankInfo.MFBankAccountType = ObjBankMaster.InvBankAccType;
                        ObjOrder.AdditionalBankInfo.AddressLine2 = ObjBankMaster.InvBankBranchAddr2;
                        ObjOrder.AdditionalBankInfo.MFBranchName = ObjBankMaster.InvBankBranchName;
                        ObjOrder.AdditionalBankInfo.MFBankName = ObjBankMaster.InvBankName;
                        ObjOrder.AdditionalBankInfo.ClientBankID = ObjBankMaster.InvBankID;
                        ObjOrder.AdditionalBankInfo.BankCity = " ";
                    }
                    else
                    {
                        // Uses the same MF_VALIDATE_BANK resource and fallback as CheckValidation.
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_BANK");
                        if (sData == null)
                        {
                            sData = "Please Choose a Bank~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjDPDetails.ObjBankAccount.Focus();
                        return false;
                    }
                }
                else if (this.ObjDPDetails.ObjFolioAcNo.Enabled && this.ObjDPDetails.ObjFolioAcNo.Text != "NEW")
                {
                    // Only the first cached holding is used. ElementAt(0) throws when
                    // CurrentHoldings is empty. That list is cleared after every details query and
                    // is refilled only by later replies.
                    Holding selItem = CacheManager.CacheManager.CurrentHoldings.ElementAt(0);
                    // A null first holding sends two-space bank fields in place of the holding's
                    // account and bank name.
                    if (selItem != null)
                    {
                        ObjOrder.AdditionalBankInfo.BankAccountNo = selItem.MFBankAcNo;
                        ObjOrder.AdditionalBankInfo.MFBankName = selItem.BankName;
                    }
                    else
                    {
                        ObjOrder.AdditionalBankInfo.BankAccountNo = "  ";
                        ObjOrder.AdditionalBankInfo.MFBankName = "  ";
                    }
                }
            }
            if (this.ObjTransactionDetail.ObjTxnType.Text == "PurchaseAdditional")
            {

                // Additional purchase is sent as side "2" with payment mode "2". The bank handling
                // is the same as for Purchase.
                ObjOrder.OrdersInfo.Side = "2";
                ObjOrder.OrdersInfo.PaymentMode = "2";
                if (this.ObjDPDetails.ObjFolioAcNo.Enabled && this.ObjDPDetails.ObjFolioAcNo.Text == "NEW")
                {
                    if (this.ObjDPDetails.ObjBankAccount.Text != "Select a New Bank")
                    {
                        BankDetailInfo ObjBankMaster = null;
                        ObjBankMaster = (BankDetailInfo)this.ObjDPDetails.ObjBankAccount.GetSelectedDataRow();
                        ObjOrder.AdditionalBankInfo.BankAccountNo = ObjBankMaster.InvBankAccNo;
                        ObjOrder.AdditionalBankInfo.MFBankAccountType = ObjBankMaster.InvBankAccType;
                        ObjOrder.AdditionalBankInfo.AddressLine2 = ObjBankMaster.InvBankBranchAddr2;
                        ObjOrder.AdditionalBankInfo.MFBranchName = ObjBankMaster.InvBankBranchName;
                        ObjOrder.AdditionalBankInfo.MFBankName = ObjBankMaster.InvBankName;
                        ObjOrder.AdditionalBankInfo.ClientBankID = ObjBankMaster.InvBankID;
                        ObjOrder.AdditionalBankInfo.BankCity = " ";
                    }
                    else
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_BANK");
                        if (sData == null)
                        {
                            sData = "Please Choose a Bank~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjDPDetails.ObjBankAccount.Focus();
                        return false;
                    }
                }
                else if (this.ObjDPDetails.ObjFolioAcNo.Enabled && this.ObjDPDetails.ObjFolioAcNo.Text != "NEW")
                {
                    // Same first-holding lookup and rules as in the Purchase branch.
                    Holding selItem = CacheManager.CacheManager.CurrentHoldings.ElementAt(0);
                    if (selItem != null)
                    {
                        ObjOrder.AdditionalBankInfo.BankAccountNo = selItem.MFBankAcNo;
                        ObjOrder.AdditionalBankInfo.MFBankName = selItem.BankName;
                    }
                    else
                    {
                        ObjOrder.AdditionalBankInfo.BankAccountNo = "  ";
                        ObjOrder.AdditionalBankInfo.MFBankName = "  ";
                    }
                }
            }
            // The exact text "Reedem" must match the type combo; CheckValidation tests the same
            // text.
            if (this.ObjTransactionDetail.ObjTxnType.Text == "Reedem")
            {
                // Redemption is sent as side "4" with payment mode "6", and all bank fields are
                // sent as blanks.
                ObjOrder.OrdersInfo.Side = "4";
                ObjOrder.OrdersInfo.PaymentMode = "6";
                if (this.ObjDPDetails.ObjFolioAcNo.Enabled && this.ObjDPDetails.ObjFolioAcNo.Text == "NEW")
                {
                    if (this.ObjDPDetails.ObjFolioAcNo.Text != "Select a New Bank")
                    {
                        BankDetailInfo ObjBankMaster = null;
                        ObjBankMaster = (BankDetailInfo)this.ObjDPDetails.ObjBankAccount.GetSelectedDataRow();
                        ObjOrder.AdditionalBankInfo.BankAccountNo = " ";
                        ObjOrder.AdditionalBankInfo.MFBankAccountType = " ";
                        ObjOrder.AdditionalBankInfo.AddressLine2 = " ";
                        ObjOrder.AdditionalBankInfo.MFBranchName = " ";
                        ObjOrder.AdditionalBankInfo.MFBankName = " ";
                        ObjOrder.AdditionalBankInfo.ClientBankID = " ";
                        ObjOrder.AdditionalBankInfo.BankCity = " ";
                    }
                    else
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_BANK");
                        if (sData == null)
                        {
                            sData = "Please Choose a Bank~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjDPDetails.ObjBankAccount.Focus();
                        return false;
                    }
                }
                else if (this.ObjDPDetails.ObjFolioAcNo.Enabled && this.ObjDPDetails.ObjFolioAcNo.Text != "NEW")
                {
                    // For an existing folio, redemption sends a blank bank account and bank name.
                    ObjOrder.AdditionalBankInfo.BankAccountNo = "  ";
                    ObjOrder.AdditionalBankInfo.MFBankName = "  ";
                }
            }
            if (this.ObjTransactionDetail.ObjTxnType.Text == "SIP")
            {
                // SIP is sent as side "N" with payment mode "2".
                ObjOrder.OrdersInfo.Side = "N";
                ObjOrder.OrdersInfo.PaymentMode = "2";
                // The frequency is matched by display text and sent as its APIValue. If nothing
                // matches, PaymentFrequency is left unset. If several items match, the last one
                // wins.
                for (int Trnsn = 0; Trnsn < CacheManager.CacheManager.MFFrequency.Count; Trnsn++)
                {
                    if (ObjTransactionDetail.ObjFrequency.Text == CacheManager.CacheManager.MFFrequency[Trnsn].DisplayString)
                    {
                        ObjOrder.SystamaticInfo.PaymentFrequency = CacheManager.CacheManager.MFFrequency[Trnsn].APIValue;
                    }
                }
                // SIP date and cheque count must be whole numbers in the Int16 range. Other text
                // makes Convert.ToInt16 throw. CheckValidation only checks that these fields are
                // not empty.
                ObjOrder.SystamaticInfo.InvestmentDate = Convert.ToInt16(this.ObjTransactionDetail.ObjDate.Text);
                // Enrolment dates are sent as 0, and the cheque range, target folio and SIP
                // transaction type as empty strings.
                ObjOrder.SystamaticInfo.EnrolStartDate = 0;
                ObjOrder.SystamaticInfo.EnrolEndDate = 0;
                // The cheque count comes from its text box; only the count is sent, while the
                // start and end cheque numbers stay empty.
                ObjOrder.SystamaticInfo.NoOfCheques = Convert.ToInt16(this.ObjTransactionDetail.objNoofCheques.Text);
                ObjOrder.SystamaticInfo.StartChequeNo = "";
                ObjOrder.SystamaticInfo.EndChequeNo = "";
                ObjOrder.SystamaticInfo.ToMfAccNo = "";
                ObjOrder.SystamaticInfo.TxnType = "";

                // Bank selection for SIP follows the same NEW and existing folio rules as
                // Purchase.
                if (this.ObjDPDetails.ObjFolioAcNo.Enabled && this.ObjDPDetails.ObjFolioAcNo.Text == "NEW")
                {
                    if (this.ObjDPDetails.ObjBankAccount.Text != "Select a New Bank")
                    {
                        BankDetailInfo ObjBankMaster = null;
                        ObjBankMaster = (BankDetailInfo)this.ObjDPDetails.ObjBankAccount.GetSelectedDataRow();
                        ObjOrder.AdditionalBankInfo.BankAccountNo = ObjBankMaster.InvBankAccNo;
                        ObjOrder.AdditionalBankInfo.MFBankAccountType = ObjBankMaster.InvBankAccType;
                        ObjOrder.AdditionalBankInfo.AddressLine2 = ObjBankMaster.InvBankBranchAddr2;
                        ObjOrder.AdditionalBankInfo.MFBranchName = ObjBankMaster.InvBankBranchName;
                        ObjOrder.AdditionalBankInfo.MFBankName = ObjBankMaster.InvBankName;
                        ObjOrder.AdditionalBankInfo.ClientBankID = ObjBankMaster.InvBankID;
                        ObjOrder.AdditionalBankInfo.BankCity = " ";
                    }
                    else
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_BANK");
                        if (sData == null)
                        {
                            sData = "Please Choose a Bank~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjDPDetails.ObjBankAccount.Focus();
                        return false;
                    }
                }
                else if (this.ObjDPDetails.ObjFolioAcNo.Enabled && this.ObjDPDetails.ObjFolioAcNo.Text != "NEW")
                {
                    Holding selItem = CacheManager.CacheManager.CurrentHoldings.ElementAt(0);
                    if (selItem != null)
                    {
                        ObjOrder.AdditionalBankInfo.BankAccountNo = selItem.MFBankAcNo;
                        ObjOrder.AdditionalBankInfo.MFBankName = selItem.BankName;
                    }
                    else
                    {
                        ObjOrder.AdditionalBankInfo.BankAccountNo = "  ";
                        ObjOrder.AdditionalBankInfo.MFBankName = "  ";
                    }
                }
            }

            // The transaction type text and the delivery mode text travel in the APIVersion and
            // Bids fields of OrdersInfo.
            ObjOrder.OrdersInfo.APIVersion = this.ObjTransactionDetail.ObjTxnType.Text;
            ObjOrder.OrdersInfo.Bids = this.ObjTransactionDetail.ObjDeliveryMode.Text;
            // Sets the topic; the host receives the whole InvestMaster as RequestObject.
            ObjOrder.APITopic = "MFCKREQ";
            UIManagerTransactions ObjUIManager = new UIManagerTransactions();
            ObjUIManager.RequestObject = ObjOrder;
            ObjUIManager.RequestType = m_sRequestType;
            // Each request gets its own ID from UtilitiesBase.GetUniqueNumber, like the two detail
            // requests.
            ObjUIManager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
            string strMessage = null;
            // The message code gives amount priority over units: amount > 0 gives "MFORDQ_A",
            // otherwise units > 0 gives "MFORDQ_U", and otherwise "MFORDQ" is used.
            if (ObjOrder.OrdersInfo.MFAmount > 0)
            {
                strMessage = "MFORDQ_A";
            }
            else if (ObjOrder.OrdersInfo.MFUnits > 0)
            {
                // For example, a redemption by units with amount 0 and units 12.5 gives
                // "MFORDQ_U", while amount 5000 gives "MFORDQ_A" whatever the units.
                strMessage = "MFORDQ_U";
            }
            else
            {
                strMessage = "MFORDQ";
            }
            // The message is built from OrdersInfo alone with MessageType.Request, before the
            // request object is handed to the host.
            MessageBuilder.MFMessageConstruction(strMessage, MessageType.Request, ObjOrder.OrdersInfo, null);
            // The send is a direct delegate call with no reply awaited, so the method reports
            // success as soon as the host returns, and the caller then clears the form.
            OnOperationCompleted(ObjUIManager, "Send CheckAPI MF Order");
            ObjUIManager = null;
            return true;
        }

        /// <summary>
        /// Both requests carry the same client ID text and m_sRequestType, but each gets its own
        /// unique ID.
        /// </summary>
        private void ObjTransactionDetail_OnGetDetailsClick(object sender, EventArgs e)
        {
            // The early return happens only while ObjTransactionDetail is enabled. If it is
            // disabled, the message is shown and both requests below are still sent with an empty
            // investor ID.
            if (string.IsNullOrEmpty(this.ObjTransactionDetail.ClientID.Text))
            {
                // Uses the MF_VALIDATE_CLIENTID resource, or its fallback text when the resource
                // is missing.
                sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_CLIENTID");
                if (sData == null)
                {
                    sData = "Enter Investor ID.~MF Order Entry";
                }
                sArrData = sData.Split('~');
                XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                if (ObjTransactionDetail.Enabled)
                {
                    this.ObjTransactionDetail.ClientID.Focus();
                    return;
                }
            }
            // The first request, "DTLQRYRQ", asks for investor details. The reply arrives as
            // "DTLQRYRP" in CacheManager_ServerDataRecived.
            UIManagerTransactions ObjUIManager = new UIManagerTransactions();
            // The investor request carries only the client ID and the "MF" code; the DP number and
            // bank ID are single spaces.
            InvestorDetailRequest ObjReq = new InvestorDetailRequest();
            ObjReq.ClientID = this.ObjTransactionDetail.ClientID.Text;
            ObjReq.DpNo = " ";
            ObjReq.BankId = " ";
            ObjReq.CIFFCode = "MF";
            ObjReq.APITopic = "DTLQRYRQ";
            ObjUIManager.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
            ObjUIManager.RequestObject = ObjReq;
            ObjUIManager.RequestType = m_sRequestType;
            // Sent with the label "MFInvestorDetail"; the reply later fills ObjInvInfo and the
            // panels through CacheManager_ServerDataRecived.
            OnOperationCompleted(ObjUIManager, "MFInvestorDetail");
            ObjUIManager = null;

            // The second request, "IPOQRYRQ", queries processed orders ("P") for this investor.
            // The holdings built from its reply feed the folio and bank lookups in
            // ValidateMFOrderAdd.
            InvOrders ObjInvOrders = new InvOrders();
            UIManagerTransactions ObjUIMgr = new UIManagerTransactions();
            ObjInvOrders.QueryType = "P";//Processed Orders
            ObjInvOrders.DescriptionRequiredFlag = "Y";
            ObjInvOrders.OrderCode = "  ";
            ObjInvOrders.ClientID = this.ObjTransactionDetail.ClientID.Text;
            ObjInvOrders.CIFFCode = "MF";
            ThreadSafeBindingList<string> schemeCode = null;
            MFMaster ObjScheme = null;
            ObjScheme = (MFMaster)this.ObjSchemeDetails.ObjSchemeName.GetSelectedDataRow();
            // Without a selected scheme the unique symbol is left unset, and the rest of the query
            // is still sent.
            if (ObjScheme != null)
            {
                schemeCode = CacheManager.CacheManager.GetMFExchAMCSchemeItems(this.ObjSchemeDetails.ObjExchange.Text + "_" + this.ObjSchemeDetails.ObjAMCName.Text + "_" + ObjScheme.SchemeName); ;
                string strExchange = schemeCode.ElementAt(0);
                string strSchemeKey = this.ObjSchemeDetails.ObjExchange.Text + "_" + this.ObjSchemeDetails.ObjAMCName.Text + "_" + ObjScheme.SchemeName + "_" + strExchange;
                // The dictionary indexer throws if the symbol key is not present. This step is
                // skipped when no scheme is selected.
                ObjInvOrders.fenbeNorUniqueSymbol = CacheManager.CacheManager.ExchangeAMCSymbolPlanDictonary[strSchemeKey];
            }
            // FundLength 2 pairs with the two-space FundValue, and SchemeLength 0 with the empty
            // SchemeValue, the same length-plus-value pattern as in ValidateMFOrderAdd.
            ObjInvOrders.FundLength = 2;
            ObjInvOrders.FundValue = "  ";
            ObjInvOrders.SchemeLength = 0;
            ObjInvOrders.SchemeValue = "";
            ObjInvOrders.StartDate = 0;
            ObjInvOrders.EndDate = 0;
            // Status "C", model "3", client type "N" and settlement "P" are fixed query codes, and
            // every date and transaction stamp is 0.
            ObjInvOrders.IPOStatus = "C";
            ObjInvOrders.DPID = "";
            ObjInvOrders.DPAccountNo = "";
            ObjInvOrders.MkiNo = 0;
            ObjInvOrders.LastTransactionDate = 0;
            ObjInvOrders.LastTransactionTime = 0;
            ObjInvOrders.ExchangeRefNo = "  ";
            ObjInvOrders.IpoMfModel = "3";
            ObjInvOrders.ClientType = "N";
            ObjInvOrders.ZeroHoldFlag = " ";
            // The destination is fixed to "NSE" here, whatever exchange the scheme panel shows.
            ObjInvOrders.ExDestination = "NSE";
            ObjInvOrders.SettlementType = "P";

            ObjInvOrders.APITopic = "IPOQRYRQ";
            ObjUIMgr.UniqueRequestID = UtilitiesBase.GetUniqueNumber();
            ObjUIMgr.RequestObject = ObjInvOrders;
            ObjUIMgr.RequestType = m_sRequestType;
            OnOperationCompleted(ObjUIMgr, "MFValidateOrderQuery");
            // The cached holdings are cleared only after the query has been handed over, so data
            // left from the previous investor cannot be used for the new one.
            CacheManager.CacheManager.CurrentHoldings.Clear();
            ObjUIMgr = null;
        }
        /// <summary>
        /// Checks run in a fixed order, and the first failure shows its message, focuses the field
        /// and returns false. Each message resource has the form "text~caption", and a resource
        /// without '~' throws when the caption is read. An exception is logged and the order
        /// counts as not valid.
        /// </summary>
        public virtual bool CheckValidation()
        {
            // IsValid starts true and becomes false only on a failed check or an exception; each
            // failed check returns right after its message.
            bool IsValid = true;
            try
            {
                // Only the scheme text is tested here, not whether a data row is selected.
                if (string.IsNullOrEmpty(this.ObjSchemeDetails.ObjSchemeName.Text))
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_SYMBOL");
                    if (sData == null)
                    {
                        sData = "Symbol Cannot be Empty~MF Order Entry";
                    }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ObjSchemeDetails.ObjSchemeName.Focus();
                    IsValid = false;
                    return IsValid;
                }
                // Any non-empty transaction type text passes. An unknown type skips the
                // type-specific checks below and goes on to the terms check.
                if (string.IsNullOrEmpty(this.ObjTransactionDetail.ObjTxnType.Text))
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_TXNTYPE");
                    if (sData == null)
                    {
                        sData = "Transaction Type cannot be empty~MF Order Entry";
                    }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ObjTransactionDetail.ObjTxnType.Focus();
                    IsValid = false;
                    return IsValid;
                }
                // Purchase, additional purchase and SIP need a non-empty amount, a nonzero amount
                // and a chosen bank. An amount that does not parse as a whole number counts as
                // zero.
                if (this.ObjTransactionDetail.ObjTxnType.Text == "Purchase" || this.ObjTransactionDetail.ObjTxnType.Text == "PurchaseAdditional" || this.ObjTransactionDetail.ObjTxnType.Text == "SIP")
                {
                    if (string.IsNullOrEmpty(this.ObjTransactionDetail.ObjAmount.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_AMOUNT");
                        if (sData == null)
                        {
                            sData = "Amount cannot be empty~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjTransactionDetail.ObjAmount.Focus();
                        IsValid = false;
                        return IsValid;
                    }
                    long amount = 0;
                    long.TryParse(this.ObjTransactionDetail.ObjAmount.EditValue.ToString(), out amount);
                    // For example, "250" passes, while "250.75" and "abc" fail long.TryParse,
                    // leave amount at 0 and show the zero message.
                    if (amount == 0)
                    {
                        // The zero case reads the same MF_VALIDATE_AMOUNT resource as the empty
                        // case, so the two messages differ only when the resource is missing and
                        // the fallbacks apply.
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_AMOUNT");
                        if (sData == null)
                        {
                            sData = "Amount cannot be Zero~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjTransactionDetail.ObjAmount.Focus();
                        IsValid = false;
                        return IsValid;
                    }
                    // Only an empty bank text fails here. The "Select a New Bank" placeholder
                    // passes, and ValidateMFOrderAdd rejects it later when the folio is "NEW".
                    if (string.IsNullOrEmpty(this.ObjDPDetails.ObjBankAccount.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_BANK");
                        if (sData == null)
                        {
                            sData = "Please Choose a Bank~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjTransactionDetail.ObjAmount.Focus();
                        IsValid = false;
                        return IsValid;
                    }

                }
                // Redemption needs units or amount. Only the exact text "0" in both fields counts
                // as neither being entered.
                if (this.ObjTransactionDetail.ObjTxnType.Text == "Reedem")
                {
                    // Fails only when both fields are empty; one filled field is enough.
                    if (string.IsNullOrEmpty(this.ObjTransactionDetail.ObjUnits.Text) && string.IsNullOrEmpty(this.ObjTransactionDetail.ObjAmount.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_UNITORAMOUNT");
                        if (sData == null)
                        {
                            sData = "Redeem Units or Amount cannot be empty~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjTransactionDetail.ObjAmount.Focus();
                        IsValid = false;
                        return IsValid;
                    }
                    // For example, units "0" with an empty amount passes both checks, as does
                    // units "0.0" with amount "0".
                    if (this.ObjTransactionDetail.ObjUnits.Text.ToString() == "0" && this.ObjTransactionDetail.ObjAmount.Text.ToString() == "0")
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_EITHEROR");
                        if (sData == null)
                        {
                            sData = "Enter either Units or Amount~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjTransactionDetail.ObjAmount.Focus();
                        IsValid = false;
                        return IsValid;
                    }
                }
                // SIP also needs a frequency, a date and a number of cheques.
                if (this.ObjTransactionDetail.ObjTxnType.Text == "SIP")
                {
                    // An empty frequency text fails; any other text passes, even if it matches no
                    // MFFrequency entry.
                    if (string.IsNullOrEmpty(this.ObjTransactionDetail.ObjFrequency.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_FREQUENCY");
                        if (sData == null)
                        {
                            sData = "Frequency cannot be empty~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjTransactionDetail.ObjFrequency.Focus();
                        IsValid = false;
                        return IsValid;
                    }
                    if (string.IsNullOrEmpty(this.ObjTransactionDetail.ObjDate.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_SIPDATE");
                        if (sData == null)
                        {
                            sData = "Sip Date cannot be empty~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjTransactionDetail.ObjDate.Focus();
                        IsValid = false;
                        return IsValid;
                    }
                    if (string.IsNullOrEmpty(this.ObjTransactionDetail.objNoofCheques.Text))
                    {
                        sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_NOOFCHEQUES");
                        if (sData == null)
                        {
                            sData = "No of cheques cannot be empty~MF Order Entry";
                        }
                        sArrData = sData.Split('~');
                        XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                        this.ObjTransactionDetail.objNoofCheques.Focus();
                        IsValid = false;
                        return IsValid;
                    }
                }
                // The terms checkbox is checked last, so earlier field errors are reported first.
                if (!this.chkTermsAndConditions.Checked)
                {
                    sData = CacheManager.CacheManager.LanguageResource.GetString("MF_VALIDATE_TERMSANDCONDITON");
                    if (sData == null)
                    {
                        sData = "Please Accept the Terms & Conditions to proceed~MF Order Entry";
                    }
                    sArrData = sData.Split('~');
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, sArrData[0], sArrData[1], MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.chkTermsAndConditions.Focus();
                    IsValid = false;
                    return IsValid;
                }
            }
            catch (Exception Ex)
            {
                // No message box is shown on this path; the failure shows up only in the log and
                // the false result.
                Log4FenbeNor.LogError(Ex.ToString());
                IsValid = false;
            }
            return IsValid;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Handles every server reply raised through the static CacheManager.ServerDataRecived
        /// event, so it can run on a worker thread. Only the "DTLQRYRP" and "CurrentHoldings"
        /// topics are acted on; all other topics are ignored. Any exception is logged and
        /// swallowed, so one bad reply does not reach the caller.
        /// </summary>
        private void CacheManager_ServerDataRecived(object Data = null, string Topic = null, string UID = null)
        {
            // ObjInfo carries the reply only for the DTLQRYRP topic; other topics leave it null.
            InvestorDetailInfo ObjInfo = null;
            try
            {
                if (Topic != null)
                {

                    #region InvestorDetails

                    if (Topic == "DTLQRYRP")
                    {
                        if (Data != null)
                        {
                            // A Data object of another type throws InvalidCastException here,
                            // which the outer catch logs.
                            InvestorDetailInfo ObjInfo1 = (InvestorDetailInfo)Data;
                            ObjInfo = ObjInfo1;
                            // ObjInvInfo is assigned on the calling thread, before the panels are
                            // updated on the UI thread.
                            this.ObjInvInfo = ObjInfo;
                            // Invoke is synchronous, so each populate call below has finished
                            // before the next step starts. That is why the joint holder text read
                            // after these blocks already reflects the new investor.
                            if (this.InvokeRequired)
                            {
                                // Each of the five updates checks InvokeRequired again and
                                // marshals on its own, so the UI thread runs them one at a time in
                                // this order.
                                this.Invoke(new MethodInvoker(delegate
                                {
                                    this.ObjIOrderApplyFooter.PopulateApplicantDetails(ObjInfo1);
                                }));
                            }
                            else
                            {
                                this.ObjIOrderApplyFooter.PopulateApplicantDetails(ObjInfo1);
                            }
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(delegate
                                {
                                    // The depository panel receives both the DP list and the whole
                                    // reply.
                                    this.ObjDPDetails.PopulateJointDetails(ObjInfo1.InvDPDetailsList, ObjInfo1);
                                }));
                            }
                            else
                            {
                                this.ObjDPDetails.PopulateJointDetails(ObjInfo1.InvDPDetailsList, ObjInfo1);
                            }

                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(delegate
                                {
                                    // The bank rows from the reply feed the bank combo that
                                    // ValidateMFOrderAdd reads for a "NEW" folio.
                                    this.ObjDPDetails.PopulateBankDetails(ObjInfo1.InvBankDetailsList);
                                }));
                            }
                            else
                            {
                                this.ObjDPDetails.PopulateBankDetails(ObjInfo1.InvBankDetailsList);
                            }
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(delegate
                                {
                                    // Fills the joint holder names and PANs that the
                                    // mode-of-holding step reads next.
                                    this.jointDetails1.PopulateJointDetails(ObjInfo1);
                                }));
                            }
                            else
                            {
                                this.jointDetails1.PopulateJointDetails(ObjInfo1);
                            }

                            // Mode of holding follows the secondary holder name filled in just
                            // above: any name gives "Joint", and a blank name gives "Single".
                            // ValidateMFOrderAdd later maps these to AccountHoldingType "2" and
                            // "1".
                            if (this.InvokeRequired)
                            {
                                this.Invoke(new MethodInvoker(delegate
                                {
                                    if (this.jointDetails1.ObjSecondaryHolderName.Text.Trim() != "")
                                    {
                                        this.ObjDPDetails.ObjMOH.Text = "Joint";
                                    }
                                    else
                                    {
                                        this.ObjDPDetails.ObjMOH.Text = "Single";
                                    }
                                }));
                            }
                            else if (this.jointDetails1.ObjSecondaryHolderName.Text.Trim() != "")
                            {
                                this.ObjDPDetails.ObjMOH.Text = "Joint";
                            }
                            else
                            {
                                this.ObjDPDetails.ObjMOH.Text = "Single";
                            }
                        }

                    }

                    #endregion

                    #region Generic

                    if (Topic == "CurrentHoldings")
                    {
                        if (Data != null)
                        {
                            // A Data object of another type throws InvalidCastException, which the
                            // outer catch logs.
                            OrdersDetail ObjHolding = (OrdersDetail)Data;
                            // Folio numbers are bound only when the reply arrives off the UI
                            // thread, the delivery mode is not "Demat" and the transaction type is
                            // not "Purchase". In every other case the holdings reply leaves the
                            // folio list unchanged.
                            if (this.InvokeRequired)
                            {
                                if (this.ObjTransactionDetail.ObjDeliveryMode.Text != "Demat" && this.ObjTransactionDetail.ObjTxnType.Text != "Purchase")
                                {
                                    this.Invoke(new MethodInvoker(delegate
                                    {
                                        // Only the holding list is passed on; the rest of the
                                        // OrdersDetail is not used here.
                                        this.ObjDPDetails.BindFolioNo(ObjHolding.HoldingInfoList);
                                    }));
                                }
                            }
                        }
                    }

                    #endregion

                }
            }
            catch (Exception Ex)
            {
                Log4FenbeNor.LogError(Ex.ToString());
            }
        }

        #endregion

        private void ObjIOrderApplyFooter_Load(object sender, EventArgs e)
        {

        }
        #region ------------------------ UIManager related Methods -----------------------



        /// <summary>
        /// ResetData, RestoreIDefaultGridLayout and SaveIGridLayout have empty bodies, so calling
        /// them has no effect on this screen.
        /// </summary>
        public void ResetData()
        {
        }

        public void RestoreIDefaultGridLayout()
        {

        }

        public void SaveIGridLayout()
        {

        }

        public string UIMode { get; set; }

        public string SyncLink { get; set; }

        /// <summary>
        /// Always false: the control holds no grid whose layout could be saved.
        /// </summary>
        public bool ShowGridLayoutContextMenu
        {
            get { return false; }
        }

        public string WidgetClassName
        {
            // This name identifies the widget to the UI manager and matches the menu entry that
            // opens this screen.
            get { return "MNU_MFORDERENTRY"; }
        }

        /// <summary>
        /// Returns an empty string, so the widget reports no symbol to the UI manager.
        /// </summary>
        public string WidgetClassUSymbol
        {
            get { return string.Empty; }
        }

        #region InitializeControl

        public void InitializeControl()
        {
            // The investor combo is handed to the cache so it can restore the last used investor
            // code.
            CacheManager.CacheManager.ProcessRetainInvesterCode(this.ObjTransactionDetail.InvesterCombo);
        }

        #endregion

        /// <summary>
        /// Layout persistence does nothing here: both SaveInternalLayout overloads return an empty
        /// string, and both LoadInternalLayout overloads ignore their arguments.
        /// </summary>
        public string SaveInternalLayout()
        {
            return string.Empty;
        }

        public void LoadInternalLayout(string FileName)
        {
        }

        public void LoadInternalLayout(string FileName, params Object[] Values)
        {
       
        }

        public string SaveInternalLayout(params Object[] Values)
        {
            return string.Empty;
        }

        #endregion
    }
}
