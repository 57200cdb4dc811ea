using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.InvestmentMaster;
using FenbeNor.Utilities;

namespace FenbeNor.InvestmentBaseUI.IPO
{
    /// <summary>
    /// The preview of an IPO order that IPOOrderEntry shows before it sends the order: the
    /// investor, the issue, the application and the bids. Confirm closes it with
    /// m_OrderpreviewResult OK, Cancel with Cancel; closed any other way it stays Ignore.
    /// </summary>
    public class IPOOrderPreview : XtraUserControl
    {
        public DialogResult m_OrderpreviewResult = DialogResult.Ignore;

        private System.ComponentModel.IContainer components = null;
        private TxLayoutControl txLayoutControl1;
        private TxXtraVGrid txXtraVGridOrder;
        private CommandButton cmdConfirm;
        private CommandButton cmdCancel;

        public IPOOrderPreview()
        {
            InitializeComponent();
            cmdConfirm.Click -= cmdConfirm_Click;
            cmdConfirm.Click += cmdConfirm_Click;
            cmdCancel.Click -= cmdCancel_Click;
            cmdCancel.Click += cmdCancel_Click;
        }

        /// <summary>
        /// Shows the order's details.
        /// </summary>
        public void PopulateIPODetails(InvestMaster Order)
        {
            try
            {
                BindingList<BaseObject> orders = new BindingList<BaseObject>();
                orders.Add(Order.OrdersInfo);
                txXtraVGridOrder.DataSource = orders;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmdConfirm_Click(object sender, EventArgs e)
        {
            CloseWith(DialogResult.OK);
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            CloseWith(DialogResult.Cancel);
        }

        private void CloseWith(DialogResult Result)
        {
            try
            {
                m_OrderpreviewResult = Result;
                if (Parent is Form)
                    (Parent as Form).Close();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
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
            this.txXtraVGridOrder = new TxXtraVGrid();
            this.cmdConfirm = new CommandButton(this.components);
            this.cmdCancel = new CommandButton(this.components);
            this.txXtraVGridOrder.Name = "txXtraVGridOrder";
            this.txXtraVGridOrder.OptionsBehavior.Editable = false;
            foreach (string[] field in new string[][] {
                new string[] { "ClientID", "Investor ID" }, new string[] { "ClientName", "Applicant Name" },
                new string[] { "Symbol", "Symbol" }, new string[] { "Series", "Series" },
                new string[] { "ExDestination", "Exchange" }, new string[] { "ApplicationNumber", "Application No" },
                new string[] { "PaymentMode", "Payment Mode" }, new string[] { "Bids", "Bids" },
                new string[] { "Values", "Values" } })
            {
                EditorRow row = new EditorRow();
                row.Name = field[0];
                row.Properties.FieldName = field[0];
                row.Properties.Caption = field[1];
                this.txXtraVGridOrder.Rows.Add(row);
            }
            this.cmdConfirm.Name = "cmdConfirm";
            this.cmdConfirm.Text = "Confirm";
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Text = "Cancel";
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Dock = DockStyle.Fill;
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.Root.GroupBordersVisible = false;
            this.txLayoutControl1.Controls.Add(this.txXtraVGridOrder);
            this.txLayoutControl1.Controls.Add(this.cmdConfirm);
            this.txLayoutControl1.Controls.Add(this.cmdCancel);
            this.txLayoutControl1.Root.AddItem(string.Empty, this.txXtraVGridOrder).TextVisible = false;
            this.txLayoutControl1.Root.AddItem(string.Empty, this.cmdConfirm).TextVisible = false;
            this.txLayoutControl1.Root.AddItem(string.Empty, this.cmdCancel).TextVisible = false;
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "IPOOrderPreview";
            this.Size = new Size(420, 300);
        }
    }
}
