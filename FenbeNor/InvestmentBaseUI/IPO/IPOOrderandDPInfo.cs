using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid.Rows;
using FenbeNor.BaseControls.Controls;

namespace FenbeNor.InvestmentBaseUI.IPO
{
    /// <summary>
    /// The order and the depository details of an IPO order of the order book
    /// (IPOOrderBookDetails), side by side; the host binds each grid to the order.
    /// </summary>
    public class IPOOrderandDPInfo : XtraUserControl
    {
        private TxLayoutControl txLayoutControl1;
        private TxXtraVGrid txXtraVGridOrderInfo;
        private TxXtraVGrid txXtraVGridDPInfo;

        public IPOOrderandDPInfo()
        {
            InitializeComponent();
        }

        public TxXtraVGrid XtraVGrid_IPOOrderInfo
        {
            get { return txXtraVGridOrderInfo; }
        }

        public TxXtraVGrid XtraVGrid_IPODPInfo
        {
            get { return txXtraVGridDPInfo; }
        }

        /// <summary>
        /// A read-only vertical grid with a row for each field (property name and caption).
        /// </summary>
        internal static TxXtraVGrid Grid(string Name, params string[] Fields)
        {
            TxXtraVGrid grid = new TxXtraVGrid();
            grid.Name = Name;
            grid.OptionsBehavior.Editable = false;
            for (int i = 0; i < Fields.Length; i += 2)
            {
                EditorRow row = new EditorRow();
                row.Name = Fields[i];
                row.Properties.FieldName = Fields[i];
                row.Properties.Caption = Fields[i + 1];
                grid.Rows.Add(row);
            }
            return grid;
        }

        private void InitializeComponent()
        {
            this.txLayoutControl1 = new TxLayoutControl();
            this.txXtraVGridOrderInfo = Grid("txXtraVGridOrderInfo",
                "OrderCode", "Order Code", "ApplicationNO", "Application No", "Symbol", "Symbol", "Series", "Series",
                "BidType", "Bid Type", "BookBuildingFlag", "Issue Type", "IPOStatus", "Status", "PaymentMode", "Payment Mode",
                "Amount", "Amount", "CuttofFlag", "Cut-off");
            this.txXtraVGridDPInfo = Grid("txXtraVGridDPInfo",
                "ClientName", "Name", "DPID", "DP ID", "DPAccountNo", "DP Account No", "InvTaxStatus", "Tax Status");
            this.txLayoutControl1.AllowCustomizationMenu = false;
            this.txLayoutControl1.Dock = DockStyle.Fill;
            this.txLayoutControl1.Name = "txLayoutControl1";
            this.txLayoutControl1.Root.GroupBordersVisible = false;
            this.txLayoutControl1.Controls.Add(this.txXtraVGridOrderInfo);
            this.txLayoutControl1.Controls.Add(this.txXtraVGridDPInfo);
            DevExpress.XtraLayout.LayoutControlItem order = this.txLayoutControl1.Root.AddItem(string.Empty, this.txXtraVGridOrderInfo);
            order.TextVisible = false;
            order.Location = new Point(0, 0);
            order.Size = new Size(330, 116);
            DevExpress.XtraLayout.LayoutControlItem dp = this.txLayoutControl1.Root.AddItem(string.Empty, this.txXtraVGridDPInfo);
            dp.TextVisible = false;
            dp.Location = new Point(330, 0);
            dp.Size = new Size(330, 116);
            this.Controls.Add(this.txLayoutControl1);
            this.Name = "IPOOrderandDPInfo";
            this.Size = new Size(660, 116);
        }
    }
}
