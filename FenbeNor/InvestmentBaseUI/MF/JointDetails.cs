/*
 * A DevExpress user control that shows the names and PANs of a primary, secondary and third holder
 * in six read-only text boxes. PopulateJointDetails takes an InvestorDetailInfo, keeps it in the
 * same field that InvInfo reads and writes, and copies the first DP details entry into the boxes.
 * The Obj* properties hand those same text boxes to callers, and InitializeComponent lays them out
 * in a 760 by 66 grid.
 */
#region References

using System;
using DevExpress.XtraEditors;
using FenbeNor.ObjectFactory.InvestorInfo;
using FenbeNor.UIFocusHelper;

#endregion

namespace FenbeNor.InvestmentBaseUI.MF
{
    /// <summary>
    /// This user control is for all the MF onetime purchase applications where investor details section will be present.
    /// </summary>
    public class JointDetails : XtraUserControl
    {
        /// <summary>
        /// Returns the text box instance itself, not a copy of its text, so callers can change its
        /// text or read-only state directly. The other five Obj* properties work the same way.
        /// </summary>
        public FenbeNor.BaseControls.Controls.RemarksTextBox ObjPrimaryHolderName
        {
            get { return (txtPrimaryHolderName); }
        }

        public FenbeNor.BaseControls.Controls.RemarksTextBox ObjPrimaryHolderPAN
        {
            get { return (txtPrimaryHolderPAN); }
        }

        public FenbeNor.BaseControls.Controls.RemarksTextBox ObjSecondaryHolderName
        {
            get { return (txtSecondaryHolderName); }
        }

        public FenbeNor.BaseControls.Controls.RemarksTextBox ObjSecondaryHolderPAN
        {
            get { return (txtSecondaryHolderPAN); }
        }

        public FenbeNor.BaseControls.Controls.RemarksTextBox ObjThirdHolderName
        {
            get { return (txtThirdHolderName); }
        }

        public FenbeNor.BaseControls.Controls.RemarksTextBox ObjThirdHolderPAN
        {
            get { return (txtThirdHolderPAN); }
        }

        /// <summary>
        /// InvInfo and PopulateJointDetails share this field, so whichever of them ran last decides
        /// what InvInfo returns.
        /// </summary>
        private FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo ObjInvInfo;

        public InvestorDetailInfo InvInfo
        {
            get { return ObjInvInfo; }
            set { ObjInvInfo = value; }
        }

        public JointDetails()
        {
            // Creates the six text boxes that the Obj* properties return.
            InitializeComponent();
        }

        /// <summary>
        /// Bind the appropriate default values to the investor info textboxes
        /// </summary>
        public void PopulateJointDetails(FenbeNor.ObjectFactory.InvestorInfo.InvestorDetailInfo ObjInvestorInfo)
        {
            // Any exception, such as a null argument or an empty InvDPDetailsList, is logged and
            // swallowed. The info is stored first, so it is kept even when filling fails. If the
            // third assignment throws, the first two boxes keep their new text and stay editable.
            try
            {
                ObjInvInfo = ObjInvestorInfo;
                // Only index 0 of the list is read. Any further entries are ignored.
                txtPrimaryHolderName.Text = ObjInvestorInfo.InvDPDetailsList[0].InvPrimAccHoldName;
                txtPrimaryHolderPAN.Text = ObjInvestorInfo.InvDPDetailsList[0].InvPrimHoldPan;
                txtSecondaryHolderName.Text = ObjInvestorInfo.InvDPDetailsList[0].InvSecAccHoldName;
                txtSecondaryHolderPAN.Text = ObjInvestorInfo.InvDPDetailsList[0].InvSecHoldPan;
                txtThirdHolderName.Text = ObjInvestorInfo.InvDPDetailsList[0].InvThirdAccHoldName;
                txtThirdHolderPAN.Text = ObjInvestorInfo.InvDPDetailsList[0].InvThirdHoldPan;

                // These lines are reached only when all six values were copied, so the boxes
                // become read-only after they show the data.
                txtPrimaryHolderName.Properties.ReadOnly = true;
                txtPrimaryHolderPAN.Properties.ReadOnly = true;
                txtSecondaryHolderName.Properties.ReadOnly = true;
                txtSecondaryHolderPAN.Properties.ReadOnly = true;
                txtThirdHolderName.Properties.ReadOnly = true;
                txtThirdHolderPAN.Properties.ReadOnly = true;
            }
            catch (Exception Exp)
            {
                // Logs the full exception text. The caller gets no sign that the fill failed.
                FenbeNor.Utilities.Log4FenbeNor.LogError(Exp.ToString());
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is created by InitializeComponent and owns the label and text boxes built
            // with it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// The top row is 18 high: 94 of empty space, then the Primary Holder caption. The
        /// Secondary Holder and Third Holder items are 40 high, with their captions above the
        /// boxes. Every text box has TabStop off, and automatic tab order is disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new FenbeNor.BaseControls.Controls.TxLayoutControl();
            this.lblPrimaryHolder = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.txtThirdHolderPAN = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtSecondaryHolderPAN = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtPrimaryHolderPAN = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtThirdHolderName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtSecondaryHolderName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.txtPrimaryHolderName = new FenbeNor.BaseControls.Controls.RemarksTextBox(this.components);
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layName = new DevExpress.XtraLayout.LayoutControlItem();
            this.laySecondaryHolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.layThirdHolder = new DevExpress.XtraLayout.LayoutControlItem();
            this.layPan = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem8 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).BeginInit();
            this.txLayoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdHolderPAN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryHolderPAN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryHolderPAN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdHolderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryHolderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryHolderName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySecondaryHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layThirdHolder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPan)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            this.SuspendLayout();
            // 
            // txLayoutControl1
            // 
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Controls.Add(this.lblPrimaryHolder);
            this.txLayoutControl1.Controls.Add(this.txtThirdHolderPAN);
            this.txLayoutControl1.Controls.Add(this.txtSecondaryHolderPAN);
            this.txLayoutControl1.Controls.Add(this.txtPrimaryHolderPAN);
            this.txLayoutControl1.Controls.Add(this.txtThirdHolderName);
            this.txLayoutControl1.Controls.Add(this.txtSecondaryHolderName);
            this.txLayoutControl1.Controls.Add(this.txtPrimaryHolderName);
            this.txLayoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txLayoutControl1.Location = new System.Drawing.Point(0, 0);
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(871, 305, 250, 350);
            this.txLayoutControl1.OptionsFocus.EnableAutoTabOrder = false;
            this.txLayoutControl1.OptionsView.HighlightFocusedItem = true;
            this.txLayoutControl1.Root = this.layoutControlGroup1;
            this.txLayoutControl1.Size = new System.Drawing.Size(760, 66);
            this.txLayoutControl1.TabIndex = 0;
            this.txLayoutControl1.Text = "txLayoutControl1";
            // 
            // lblPrimaryHolder
            // 
            this.lblPrimaryHolder.Location = new System.Drawing.Point(96, 2);
            this.lblPrimaryHolder.Name = "lblPrimaryHolder";
            this.lblPrimaryHolder.Size = new System.Drawing.Size(216, 14);
            this.lblPrimaryHolder.StyleController = this.txLayoutControl1;
            this.lblPrimaryHolder.TabIndex = 15;
            this.lblPrimaryHolder.Text = "Primary Holder";
            // 
            // txtThirdHolderPAN
            // 
            this.txtThirdHolderPAN.EnableAutoFocus = true;
            this.txtThirdHolderPAN.Location = new System.Drawing.Point(538, 42);
            this.txtThirdHolderPAN.Name = "txtThirdHolderPAN";
            this.txtThirdHolderPAN.Size = new System.Drawing.Size(220, 20);
            this.txtThirdHolderPAN.StyleController = this.txLayoutControl1;
            this.txtThirdHolderPAN.TabIndex = 14;
            this.txtThirdHolderPAN.TabStop = false;
            // 
            // txtSecondaryHolderPAN
            // 
            this.txtSecondaryHolderPAN.EnableAutoFocus = true;
            this.txtSecondaryHolderPAN.Location = new System.Drawing.Point(316, 42);
            this.txtSecondaryHolderPAN.Name = "txtSecondaryHolderPAN";
            this.txtSecondaryHolderPAN.Size = new System.Drawing.Size(218, 20);
            this.txtSecondaryHolderPAN.StyleController = this.txLayoutControl1;
            this.txtSecondaryHolderPAN.TabIndex = 13;
            this.txtSecondaryHolderPAN.TabStop = false;
            // 
            // txtPrimaryHolderPAN
            // 
            this.txtPrimaryHolderPAN.EnableAutoFocus = true;
            this.txtPrimaryHolderPAN.Location = new System.Drawing.Point(91, 44);
            this.txtPrimaryHolderPAN.Name = "txtPrimaryHolderPAN";
            this.txtPrimaryHolderPAN.Size = new System.Drawing.Size(221, 20);
            this.txtPrimaryHolderPAN.StyleController = this.txLayoutControl1;
            this.txtPrimaryHolderPAN.TabIndex = 12;
            this.txtPrimaryHolderPAN.TabStop = false;
            // 
            // txtThirdHolderName
            // 
            this.txtThirdHolderName.EnableAutoFocus = true;
            this.txtThirdHolderName.Location = new System.Drawing.Point(538, 18);
            this.txtThirdHolderName.Name = "txtThirdHolderName";
            this.txtThirdHolderName.Size = new System.Drawing.Size(220, 20);
            this.txtThirdHolderName.StyleController = this.txLayoutControl1;
            this.txtThirdHolderName.TabIndex = 11;
            this.txtThirdHolderName.TabStop = false;
            // 
            // txtSecondaryHolderName
            // 
            this.txtSecondaryHolderName.EnableAutoFocus = true;
            this.txtSecondaryHolderName.Location = new System.Drawing.Point(316, 18);
            this.txtSecondaryHolderName.Name = "txtSecondaryHolderName";
            this.txtSecondaryHolderName.Size = new System.Drawing.Size(218, 20);
            this.txtSecondaryHolderName.StyleController = this.txLayoutControl1;
            this.txtSecondaryHolderName.TabIndex = 10;
            this.txtSecondaryHolderName.TabStop = false;
            // 
            // txtPrimaryHolderName
            // 
            this.txtPrimaryHolderName.EnableAutoFocus = true;
            this.txtPrimaryHolderName.Location = new System.Drawing.Point(91, 20);
            this.txtPrimaryHolderName.Name = "txtPrimaryHolderName";
            this.txtPrimaryHolderName.Size = new System.Drawing.Size(221, 20);
            this.txtPrimaryHolderName.StyleController = this.txLayoutControl1;
            this.txtPrimaryHolderName.TabIndex = 9;
            this.txtPrimaryHolderName.TabStop = false;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layName,
            this.laySecondaryHolder,
            this.layThirdHolder,
            this.layPan,
            this.layoutControlItem7,
            this.layoutControlItem8,
            this.layoutControlItem1,
            this.emptySpaceItem1});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "Root";
            this.layoutControlGroup1.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Size = new System.Drawing.Size(760, 66);
            this.layoutControlGroup1.Text = "Root";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // layName
            // 
            this.layName.Control = this.txtPrimaryHolderName;
            this.layName.CustomizationFormText = "layoutControlItem3";
            this.layName.Location = new System.Drawing.Point(0, 18);
            this.layName.MaxSize = new System.Drawing.Size(0, 24);
            this.layName.MinSize = new System.Drawing.Size(143, 24);
            this.layName.Name = "layName";
            this.layName.Size = new System.Drawing.Size(314, 24);
            this.layName.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layName.Text = "Name";
            this.layName.TextSize = new System.Drawing.Size(85, 13);
            // 
            // laySecondaryHolder
            // 
            this.laySecondaryHolder.Control = this.txtSecondaryHolderName;
            this.laySecondaryHolder.CustomizationFormText = "layoutControlItem4";
            this.laySecondaryHolder.Location = new System.Drawing.Point(314, 0);
            this.laySecondaryHolder.MaxSize = new System.Drawing.Size(0, 40);
            this.laySecondaryHolder.MinSize = new System.Drawing.Size(89, 40);
            this.laySecondaryHolder.Name = "laySecondaryHolder";
            this.laySecondaryHolder.Size = new System.Drawing.Size(222, 40);
            this.laySecondaryHolder.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.laySecondaryHolder.Text = "Secondary Holder";
            this.laySecondaryHolder.TextLocation = DevExpress.Utils.Locations.Top;
            this.laySecondaryHolder.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layThirdHolder
            // 
            this.layThirdHolder.Control = this.txtThirdHolderName;
            this.layThirdHolder.CustomizationFormText = "layoutControlItem5";
            this.layThirdHolder.Location = new System.Drawing.Point(536, 0);
            this.layThirdHolder.MaxSize = new System.Drawing.Size(0, 40);
            this.layThirdHolder.MinSize = new System.Drawing.Size(89, 40);
            this.layThirdHolder.Name = "layThirdHolder";
            this.layThirdHolder.Size = new System.Drawing.Size(224, 40);
            this.layThirdHolder.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layThirdHolder.Text = "Third Holder";
            this.layThirdHolder.TextLocation = DevExpress.Utils.Locations.Top;
            this.layThirdHolder.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layPan
            // 
            this.layPan.Control = this.txtPrimaryHolderPAN;
            this.layPan.CustomizationFormText = "layoutControlItem6";
            this.layPan.Location = new System.Drawing.Point(0, 42);
            this.layPan.MaxSize = new System.Drawing.Size(0, 24);
            this.layPan.MinSize = new System.Drawing.Size(143, 24);
            this.layPan.Name = "layPan";
            this.layPan.Size = new System.Drawing.Size(314, 24);
            this.layPan.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layPan.Text = "PAN";
            this.layPan.TextSize = new System.Drawing.Size(85, 13);
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.Control = this.txtSecondaryHolderPAN;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(314, 40);
            this.layoutControlItem7.MaxSize = new System.Drawing.Size(0, 26);
            this.layoutControlItem7.MinSize = new System.Drawing.Size(54, 26);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Size = new System.Drawing.Size(222, 26);
            this.layoutControlItem7.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItem8
            // 
            this.layoutControlItem8.Control = this.txtThirdHolderPAN;
            this.layoutControlItem8.CustomizationFormText = "layoutControlItem8";
            this.layoutControlItem8.Location = new System.Drawing.Point(536, 40);
            this.layoutControlItem8.Name = "layoutControlItem8";
            this.layoutControlItem8.Size = new System.Drawing.Size(224, 26);
            this.layoutControlItem8.Text = "layoutControlItem8";
            this.layoutControlItem8.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem8.TextToControlDistance = 0;
            this.layoutControlItem8.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.lblPrimaryHolder;
            this.layoutControlItem1.CustomizationFormText = "layoutControlItem1";
            this.layoutControlItem1.Location = new System.Drawing.Point(94, 0);
            this.layoutControlItem1.MinSize = new System.Drawing.Size(32, 17);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(220, 18);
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
            this.emptySpaceItem1.Location = new System.Drawing.Point(0, 0);
            this.emptySpaceItem1.MaxSize = new System.Drawing.Size(0, 18);
            this.emptySpaceItem1.MinSize = new System.Drawing.Size(10, 18);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(94, 18);
            this.emptySpaceItem1.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem1.Text = "emptySpaceItem1";
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // JointDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "JointDetails";
            this.Size = new System.Drawing.Size(760, 66);
            ((System.ComponentModel.ISupportInitialize)(this.txLayoutControl1)).EndInit();
            this.txLayoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdHolderPAN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryHolderPAN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryHolderPAN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtThirdHolderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSecondaryHolderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPrimaryHolderName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.laySecondaryHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layThirdHolder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layPan)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.ComponentModel.IContainer components;
        private FenbeNor.BaseControls.Controls.TxLayoutControl txLayoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtThirdHolderPAN;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtSecondaryHolderPAN;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPrimaryHolderPAN;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtThirdHolderName;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtSecondaryHolderName;
        private FenbeNor.BaseControls.Controls.RemarksTextBox txtPrimaryHolderName;
        private DevExpress.XtraLayout.LayoutControlItem layName;
        private DevExpress.XtraLayout.LayoutControlItem laySecondaryHolder;
        private DevExpress.XtraLayout.LayoutControlItem layThirdHolder;
        private DevExpress.XtraLayout.LayoutControlItem layPan;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private FenbeNor.BaseControls.Controls.Label lblPrimaryHolder;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
    }
}
