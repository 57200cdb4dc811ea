using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.Strategy.BaseControls;
using FenbeNor.Utilities;
using TranscationsQueryRequest = FenbeNor.ObjectFactory.Transactional.TranscationsQueryRequest;

namespace FenbeNor.Strategy.BaseUI
{
    using CacheManager = FenbeNor.Strategies.CacheManager.CacheManager;

    /// <summary>
    /// Header of the strategy order book: the exchange and the strategy order status to query,
    /// and the Submit and History buttons. Submit fills the request (a TranscationsQueryRequest,
    /// made here when the owner gave none) with the exchange and the status ("ALL" when none is
    /// chosen) and raises OnSubmitClick; History raises OnHistoryClicked.
    /// </summary>
    public class TrackStatergyHeader : XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private TxLayoutControl lcMain;
        private TxExchangeCombo cmbExchange;
        private TxStrategyOrderStatus cmbStatus;
        private CommandButton cmdSubmit;
        private CommandButton cmdHistory;

        private BaseObject m_RequestObject;
        private BookType m_BookType;

        public event EventHandler OnSubmitClick;
        public event ButtonClick OnHistoryClicked;

        public TrackStatergyHeader()
        {
            InitializeComponent();
            cmdSubmit.Click += cmdSubmit_Click;
            cmdHistory.Click += cmdHistory_Click;
        }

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

        /// <summary>
        /// Binds the exchanges of the strategy master, the active ones when there are any, and
        /// selects the first.
        /// </summary>
        public void InitExchangeCombo()
        {
            if (CacheManager.StrategyWraperDB.ActiveExchange.Count > 0)
                cmbExchange.BindControl(CacheManager.StrategyWraperDB.ActiveExchange, "DisplayString");
            else
                cmbExchange.BindControl(CacheManager.StrategyWraperDB.Exchange, "DisplayString");
            cmbExchange.EditValue = cmbExchange.Properties.GetDataSourceValue(cmbExchange.Properties.ValueMember, 0);
        }

        /// <summary>
        /// Binds the strategy order statuses of the strategy master and selects the first.
        /// </summary>
        public void InitTradeStrategy()
        {
            cmbStatus.BindControl();
            cmbStatus.EditValue = cmbStatus.Properties.GetDataSourceValue(cmbStatus.Properties.ValueMember, 0);
        }

        private void cmdSubmit_Click(object sender, EventArgs e)
        {
            try
            {
                FenbenorEnum exchange = cmbExchange.GetSelectedDataRow() as FenbenorEnum;
                if (exchange == null)
                {
                    XtraMessageBox.Show("Please select the Exchange.", "Validation", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    cmbExchange.Focus();
                    return;
                }
                FenbenorEnum status = cmbStatus.GetSelectedDataRow() as FenbenorEnum;

                TranscationsQueryRequest request = m_RequestObject as TranscationsQueryRequest;
                if (request == null)
                    m_RequestObject = request = new TranscationsQueryRequest();
                request.ExDestination = exchange.APIValue;
                request.OrderStatus = status != null ? status.APIValue : "ALL";
                request.Symbol = "";
                request.LastModifiedDate = 0;
                request.LastModifiedTime = 0;

                if (OnSubmitClick != null)
                    OnSubmitClick(this, e);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void cmdHistory_Click(object sender, EventArgs e)
        {
            if (OnHistoryClicked != null)
                OnHistoryClicked(this, e);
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
            this.cmbExchange = new TxExchangeCombo();
            this.cmbStatus = new TxStrategyOrderStatus();
            this.cmdSubmit = new CommandButton(this.components);
            this.cmdHistory = new CommandButton(this.components);
            this.cmbExchange.Name = "cmbExchange";
            this.cmbStatus.Name = "cmbStatus";
            this.cmdSubmit.Name = "cmdSubmit";
            this.cmdSubmit.Text = "Submit";
            this.cmdHistory.Name = "cmdHistory";
            this.cmdHistory.Text = "History";
            this.lcMain.AllowCustomizationMenu = false;
            this.lcMain.Dock = DockStyle.Fill;
            this.lcMain.Name = "lcMain";
            this.lcMain.Root.GroupBordersVisible = false;
            this.lcMain.Root.TextVisible = false;
            Place(this.cmbExchange, "Exchange", 0, 150);
            Place(this.cmbStatus, "Order Status", 150, 150);
            Place(this.cmdSubmit, " ", 300, 80);
            Place(this.cmdHistory, " ", 380, 80);
            this.Controls.Add(this.lcMain);
            this.Name = "TrackStatergyHeader";
            this.Size = new Size(850, 81);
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
