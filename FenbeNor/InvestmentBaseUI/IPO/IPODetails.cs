using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.Utilities;

namespace FenbeNor.InvestmentBaseUI.IPO
{
    /// <summary>
    /// The details of the issue selected in the IPO watch (IPOWatch): its company, price band,
    /// lot, minimum quantity, bid dates and retail limits.
    /// </summary>
    public class IPODetails : XtraUserControl
    {
        private TxXtraVGrid txXtraVGridIPODetails;

        public IPODetails()
        {
            this.txXtraVGridIPODetails = IPOOrderandDPInfo.Grid("txXtraVGridIPODetails",
                "IPOCoyName", "Company", "IPOSymbol", "Symbol", "Series_Group", "Series", "Exchange", "Exchange",
                "IPOFloorPrice", "Floor Price", "IPOCapPrice", "Cap Price", "IPOLotSize", "Lot Size",
                "IPOMinOrdQty", "Minimum Qty", "IPOBidStartDate", "Bid Start Date", "IPOBidEndDate", "Bid End Date",
                "IPOIssueSize", "Issue Size", "IPOFaceValue", "Face Value", "IPORetailInvMaxVal", "Retail Max Value",
                "IPOAllowRetailBidatCutoff", "Retail Bid at Cut-off");
            this.txXtraVGridIPODetails.Dock = DockStyle.Fill;
            this.Controls.Add(this.txXtraVGridIPODetails);
            this.Name = "IPODetails";
            this.Size = new Size(605, 250);
        }

        /// <summary>
        /// Shows the IPO record of the selected instrument; an instrument without one clears the
        /// details.
        /// </summary>
        public void FillSelectedRow(InstrumentMaster Item)
        {
            try
            {
                BindingList<BaseObject> issue = new BindingList<BaseObject>();
                if (Item != null && Item.IPOStockInfo != null)
                    issue.Add(Item.IPOStockInfo);
                txXtraVGridIPODetails.DataSource = issue;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
    }
}
