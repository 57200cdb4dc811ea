using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory.Transactional;
using FenbeNor.Utilities;

namespace FenbeNor.BaseUI.Common
{
    /// <summary>
    /// The confirmation shown before an order goes out: the details of the pending order
    /// (CacheManager.OrderValues, set by the entry screen before it builds the preview) with
    /// Confirm and Cancel. Confirm sets m_OrderpreviewResult to OK, Cancel leaves it Cancel; both
    /// close the window that holds the preview.
    /// </summary>
    public class OrderPreview : XtraUserControl
    {
        public DialogResult m_OrderpreviewResult = DialogResult.Cancel;

        private readonly TableLayoutPanel tblDetails = new TableLayoutPanel();
        private readonly CommandButton cmdConfirm = new CommandButton();
        private readonly CommandButton cmdCancel = new CommandButton();

        public OrderPreview()
        {
            Orders order = CacheManager.CacheManager.OrderValues ?? new Orders();
            string qtyFormat = CacheManager.CacheManager.ActiveLanguage != null ? CacheManager.CacheManager.ActiveLanguage.QtyFormat : null;
            string priceFormat = CacheManager.CacheManager.ActiveLanguage != null ? CacheManager.CacheManager.ActiveLanguage.NumberFormat : null;

            tblDetails.ColumnCount = 2;
            tblDetails.AutoSize = true;
            tblDetails.Dock = DockStyle.Top;
            AddRow("Exchange", order.ExDestination);
            AddRow("Symbol", string.IsNullOrEmpty(order.DisplaySymbol) ? order.Symbol : order.DisplaySymbol);
            AddRow("Side", order.Side);
            AddRow("Order Type", order.OrderType);
            AddRow("Quantity", order.OrderQty.ToString(qtyFormat));
            if (order.OrderType != "MKT")
                AddRow("Price", order.Price.ToString(priceFormat));
            if (order.StopPrice > 0)
                AddRow("Trigger Price", order.StopPrice.ToString(priceFormat));
            if (order.MaxFloor > 0)
                AddRow("Disclosed Qty", order.MaxFloor.ToString(qtyFormat));
            if (order.Yield > 0)
                AddRow("Yield", order.Yield.ToString());
            AddRow("Fill Type", order.TimeInForce);
            AddRow("Investor", order.ClientID);

            cmdConfirm.Text = "&Confirm";
            cmdCancel.Text = "C&ancel";
            cmdConfirm.Size = cmdCancel.Size = new Size(80, 24);
            cmdConfirm.Location = new Point(150, tblDetails.RowCount * 22 + 12);
            cmdCancel.Location = new Point(236, cmdConfirm.Top);
            cmdConfirm.Click += new EventHandler(cmdConfirm_Click);
            cmdCancel.Click += new EventHandler(cmdCancel_Click);

            Controls.Add(cmdConfirm);
            Controls.Add(cmdCancel);
            Controls.Add(tblDetails);
            Size = new Size(326, cmdConfirm.Bottom + 10);
        }

        private void AddRow(string caption, string value)
        {
            tblDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 22));
            tblDetails.Controls.Add(new System.Windows.Forms.Label { Text = caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold) }, 0, tblDetails.RowCount);
            tblDetails.Controls.Add(new System.Windows.Forms.Label { Text = value ?? string.Empty, AutoSize = true }, 1, tblDetails.RowCount);
            tblDetails.RowCount++;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            cmdConfirm.Focus();
        }

        private void cmdConfirm_Click(object sender, EventArgs e)
        {
            m_OrderpreviewResult = DialogResult.OK;
            ClosePreview();
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            m_OrderpreviewResult = DialogResult.Cancel;
            ClosePreview();
        }

        private void ClosePreview()
        {
            try
            {
                Form form = FindForm();
                if (form != null)
                    form.Close();
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }

    /// <summary>The order confirmation of the capital-market order entry (OrderEntryEmbeded_CA).</summary>
    public class OrderPreview_CA : OrderPreview
    {
    }

    /// <summary>The order confirmation of the SOR order entry.</summary>
    public class SOROrderPreview : OrderPreview
    {
    }
}
