using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.InvestmentBaseUI
{
    /// <summary>
    /// Header of the IPO order book (InvTransactionBooks): the investor, and the Refresh and
    /// Export buttons. Refresh fills the host's request (an InvOrders) as the summary query of the
    /// investor's IPO orders and then raises OnRefreshClicked; Export raises OnExportButtonClicked.
    /// </summary>
    public class InvOrderBookHeader : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TxLayoutControl lcMain;
        private InvestorCombo cmbInvestor;
        private FenbeNor.BaseControls.Controls.Label lblInvestorName;
        private CommandButton cmdRefresh;
        private CommandButton cmdExport;

        private BaseObject m_RequestObject;
        private BookType m_BookType;

        public event ButtonClick OnRefreshClicked;
        public event ButtonClick OnExportButtonClicked;

        public InvOrderBookHeader()
        {
            InitializeComponent();
            cmdRefresh.Click -= cmdRefresh_Click;
            cmdRefresh.Click += cmdRefresh_Click;
            cmdExport.Click -= cmdExport_Click;
            cmdExport.Click += cmdExport_Click;
            cmbInvestor.EditValueChanged -= cmbInvestor_EditValueChanged;
            cmbInvestor.EditValueChanged += cmbInvestor_EditValueChanged;
            cmdRefresh.ShowToolTips = true;
            cmdRefresh.ToolTip = "Refresh";
            cmdExport.ShowToolTips = true;
            cmdExport.ToolTip = "Export";
            cmdExport.TabStop = false;
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode)
            {
                cmbInvestor.AllowNewInvestor = true;
                cmbInvestor.BindControl();
                cmbInvestor.ActionObject = cmdRefresh;
            }
            base.OnLoad(e);
        }

        /// <summary>
        /// The request that Refresh fills; the host sets it to an InvOrders.
        /// </summary>
        public BaseObject RequestObject
        {
            get { return m_RequestObject; }
            set { m_RequestObject = value; }
        }

        public BookType RequestObjectType
        {
            get { return m_BookType; }
            set { m_BookType = value; }
        }

        public InvestorCombo InvesterCombo
        {
            get { return cmbInvestor; }
        }

        public TxLayoutControl LayoutControl
        {
            get { return lcMain; }
            set { lcMain = value; }
        }

        private void cmbInvestor_EditValueChanged(object sender, EventArgs e)
        {
            lblInvestorName.Text = cmbInvestor.SelectedItem == null ? string.Empty : cmbInvestor.SelectedItem.UserID;
        }

        private void cmdExport_Click(object sender, EventArgs e)
        {
            if (OnExportButtonClicked != null)
                OnExportButtonClicked.Invoke(this, e);
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            try
            {
                if (cmbInvestor.Text == null || cmbInvestor.Text.Trim() == "")
                {
                    XtraMessageBox.Show(CacheManager.CacheManager.UIManagerForm, "Please Enter the Investor ID", "Investor ID", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    cmbInvestor.Focus();
                    return;
                }
                InvOrders request = m_RequestObject as InvOrders;
                if (request != null)
                {
                    request.QueryType = "S";
                    request.DescriptionRequiredFlag = "Y";
                    request.ClientID = cmbInvestor.Text.Trim();
                    request.OrderCode = " ";
                    request.CIFFCode = "IPO";
                    request.fenbeNorUniqueSymbol = " ";
                    request.FundLength = 1;
                    request.FundValue = " ";
                    request.SchemeLength = 0;
                    request.SchemeValue = "";
                    request.StartDate = 0;
                    request.EndDate = 0;
                    request.IPOStatus = " ";
                    request.DPID = "";
                    request.DPAccountNo = "";
                    request.MkiNo = 0;
                    request.LastTransactionDate = 0;
                    request.LastTransactionTime = 0;
                    request.ExchangeRefNo = "";
                    request.IpoMfModel = "N";
                    request.ClientType = "N";
                    request.ZeroHoldFlag = "N";
                    request.ExDestination = "ALL";
                    request.SettlementType = " ";
                    request.APITopic = FenbeNor.ObjectFactory.APITopic.IPOQRYRQ;
                }
                if (OnRefreshClicked != null)
                    OnRefreshClicked.Invoke(sender, e);
            }
            catch (Exception exc)
            {
                Log4FenbeNor.LogError(exc.ToString());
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
            this.lcMain = new TxLayoutControl();
            this.cmbInvestor = new InvestorCombo(this.components);
            this.lblInvestorName = new FenbeNor.BaseControls.Controls.Label(this.components);
            this.cmdRefresh = new CommandButton(this.components);
            this.cmdExport = new CommandButton(this.components);
            this.cmbInvestor.Name = "cmbInvestor";
            this.lblInvestorName.Name = "lblInvestorName";
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Image = global::FenbeNor.InvestmentBaseUI.Properties.Resources.refresh;
            this.cmdExport.Name = "cmdExport";
            this.cmdExport.Image = global::FenbeNor.InvestmentBaseUI.Properties.Resources.export;
            this.lcMain.AllowCustomizationMenu = false;
            this.lcMain.Dock = DockStyle.Fill;
            this.lcMain.Name = "lcMain";
            this.lcMain.Root.GroupBordersVisible = false;
            this.lcMain.Root.TextVisible = false;
            Place(this.cmbInvestor, "Investor ID", 0, 150);
            Place(this.lblInvestorName, " ", 150, 250);
            Place(this.cmdRefresh, " ", 400, 30);
            Place(this.cmdExport, " ", 430, 30);
            this.Controls.Add(this.lcMain);
            this.Name = "InvOrderBookHeader";
            this.Size = new Size(785, 59);
        }

        private void Place(Control control, string text, int x, int width)
        {
            this.lcMain.Controls.Add(control);
            LayoutControlItem item = this.lcMain.Root.AddItem(text, control);
            item.Name = "lc" + control.Name;
            item.TextLocation = DevExpress.Utils.Locations.Top;
            item.Location = new Point(x, 0);
            item.Size = new Size(width, 42);
        }
    }
}
