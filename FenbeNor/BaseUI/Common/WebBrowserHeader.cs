using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// Filter row above the web browser panel: investor, exchange, margin group, script and the
    /// date range of a report. Refresh hands them to the browser, which builds the report address.
    /// </summary>
    public class WebBrowserHeader : XtraUserControl
    {
        /// <summary>
        /// Raised when Refresh is clicked.
        /// </summary>
        public event ButtonClick OnRefreshClick;

        private FlowLayoutPanel pnlFilters;
        private InvestorCombo cmbInvestor;
        private ExchangeCombo cmbExchange;
        private TxMarginGroupCombo cmbGroup;
        private TxScriptSearch cmbScript;
        private TxDatePicker dtpFromDate;
        private TxDatePicker dtpToDate;
        private CommandButton cmdRefresh;

        public WebBrowserHeader()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                try
                {
                    cmbInvestor.BindControl();
                    cmbExchange.BindControl();
                    cmbGroup.BindControl();
                    cmbScript.BindControl();
                    // The range starts as today only.
                    dtpFromDate.DateTime = DateTime.Today;
                    dtpToDate.DateTime = DateTime.Today;
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(ex.ToString());
                }
            }
        }

        public InvestorCombo Investor
        {
            get { return cmbInvestor; }
        }

        public ExchangeCombo Exchange
        {
            get { return cmbExchange; }
        }

        public TxMarginGroupCombo Group
        {
            get { return cmbGroup; }
        }

        public TxScriptSearch Script
        {
            get { return cmbScript; }
        }

        public TxDatePicker FromDate
        {
            get { return dtpFromDate; }
        }

        public TxDatePicker ToDate
        {
            get { return dtpToDate; }
        }

        private void cmdRefresh_Click(object sender, EventArgs e)
        {
            if (OnRefreshClick != null)
                OnRefreshClick(this, e);
        }

        private void AddFilter(string caption, Control editor, int width)
        {
            FenbeNor.BaseControls.Controls.Label label = new FenbeNor.BaseControls.Controls.Label();
            label.Text = caption;
            label.Margin = new Padding(6, 6, 2, 0);
            editor.Width = width;
            pnlFilters.Controls.Add(label);
            pnlFilters.Controls.Add(editor);
        }

        private void InitializeComponent()
        {
            this.pnlFilters = new FlowLayoutPanel();
            this.cmbInvestor = new InvestorCombo();
            this.cmbExchange = new ExchangeCombo();
            this.cmbGroup = new TxMarginGroupCombo();
            this.cmbScript = new TxScriptSearch();
            this.dtpFromDate = new TxDatePicker();
            this.dtpToDate = new TxDatePicker();
            this.cmdRefresh = new CommandButton();
            this.pnlFilters.SuspendLayout();
            this.SuspendLayout();

            this.pnlFilters.Dock = DockStyle.Fill;
            this.pnlFilters.WrapContents = false;
            this.pnlFilters.Name = "pnlFilters";
            AddFilter("Investor", this.cmbInvestor, 110);
            AddFilter("Exchange", this.cmbExchange, 70);
            AddFilter("Group", this.cmbGroup, 90);
            AddFilter("Script", this.cmbScript, 130);
            AddFilter("From", this.dtpFromDate, 90);
            AddFilter("To", this.dtpToDate, 90);
            this.cmdRefresh.Name = "cmdRefresh";
            this.cmdRefresh.Text = "Refresh";
            this.cmdRefresh.Size = new Size(70, 22);
            this.cmdRefresh.Click += new EventHandler(this.cmdRefresh_Click);
            this.pnlFilters.Controls.Add(this.cmdRefresh);

            this.Controls.Add(this.pnlFilters);
            this.Name = "WebBrowserHeader";
            this.Size = new Size(707, 49);
            this.pnlFilters.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
