using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory.InvestorInfo;

namespace FenbeNor.InvestmentBaseUI.MF
{
    /// <summary>
    /// Footer of the mutual fund order entry (MFOrderEntry): the applicant that the investor
    /// lookup returned, and the Accept and Cancel buttons, whose clicks it passes on.
    /// </summary>
    public class OrderApplyFooter : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TxLayoutControl txLayoutControl1;
        private FenbeNor.BaseControls.Controls.Label lblApplicant;
        private CommandButton cmdAccept;
        private CommandButton cmdCancel;
        private InvestorDetailInfo m_InvInfo;

        public event EventHandler OnAcceptClick;
        public event EventHandler OnCancelClick;

        public OrderApplyFooter()
        {
            InitializeComponent();
            cmdAccept.Click -= cmdAccept_Click;
            cmdAccept.Click += cmdAccept_Click;
            cmdCancel.Click -= cmdCancel_Click;
            cmdCancel.Click += cmdCancel_Click;
        }

        /// <summary>
        /// The investor details last shown.
        /// </summary>
        public InvestorDetailInfo InvInfo
        {
            get { return m_InvInfo; }
            set { m_InvInfo = value; }
        }

        /// <summary>
        /// Shows the first applicant and PAN of the investor's details.
        /// </summary>
        public void PopulateApplicantDetails(InvestorDetailInfo Info)
        {
            m_InvInfo = Info;
            lblApplicant.Text = Info == null ? string.Empty : string.Format("{0}  {1}", Info.FirstApplicantName, Info.PanNumber).Trim();
        }

        private void cmdAccept_Click(object sender, EventArgs e)
        {
            if (OnAcceptClick != null)
                OnAcceptClick(sender, e);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            if (OnCancelClick != null)
                OnCancelClick(sender, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.txLayoutControl1 = new TxLayoutControl();
            this.lblApplicant = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdAccept = new CommandButton(this.components);
            this.cmdCancel = new CommandButton(this.components);
            this.lblApplicant.Name = "lblApplicant";
            this.cmdAccept.Name = "cmdAccept";
            this.cmdAccept.Text = "Accept";
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Text = "Cancel";
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Dock = DockStyle.Fill;
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.Root.GroupBordersVisible = false;
            this.txLayoutControl1.Controls.Add(this.lblApplicant);
            this.txLayoutControl1.Controls.Add(this.cmdAccept);
            this.txLayoutControl1.Controls.Add(this.cmdCancel);
            Place(this.lblApplicant, "Applicant", 0, 600);
            Place(this.cmdAccept, string.Empty, 600, 116);
            Place(this.cmdCancel, string.Empty, 716, 116);
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "OrderApplyFooter";
            this.Size = new Size(832, 49);
        }

        private void Place(Control control, string text, int x, int width)
        {
            LayoutControlItem item = this.txLayoutControl1.Root.AddItem(text, control);
            item.TextVisible = text.Length > 0;
            item.Location = new Point(x, 0);
            item.Size = new Size(width, 26);
        }
    }
}
