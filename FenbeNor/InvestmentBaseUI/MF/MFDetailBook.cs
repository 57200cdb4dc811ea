/*
 * Shows the order held in CacheManager.CacheManager.IPOOrderBookSelectedItem in three read-only
 * vertical grids (scheme, investor bank, order legs) and a payment history grid, each inside a
 * collapsible layout group. The constructor first restores saved grid layouts chosen by the cached
 * item's PaymentMode and Side, then subscribes to the caller's list. Every ListChanged on a
 * non-empty list rebuilds one-row binding lists and binds them, going through Invoke when raised
 * off the UI thread. After Load, expanding any group collapses the other visible groups, so one
 * section is open at a time.
 */
using System;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory;
using System.ComponentModel;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.ObjectFactory.InvestorInfo;
using FenbeNor.Utilities;
using DevExpress.XtraEditors;
using System.IO;
using DevExpress.XtraGrid.Columns;
using FenbeNor.ResourceManager;
using DevExpress.XtraVerticalGrid.Events;
using System.Windows.Forms;
using DevExpress.XtraVerticalGrid.Rows;

namespace FenbeNor.InvestmentBaseUI.MF
{
    public partial class MFDetailBook : XtraUserControl
    {
        /// <summary>
        /// Replaced in the constructor by the caller's list, which may be null; with null no
        /// ListChanged handler is attached and the grids are never bound.
        /// </summary>
        private BindingList<BaseObject> m_DataBind = new BindingList<BaseObject>();
        /// <summary>
        /// Each of these three lists is replaced by a new one-row list on every handled change, and
        /// the matching vertical grid keeps it as its DataSource.
        /// </summary>
        BindingList<OrdersDetail> m_SchemeDetails = new BindingList<OrdersDetail>();
        BindingList<AdditionalBankInfo> m_InvNBankDetails = new BindingList<AdditionalBankInfo>();
        BindingList<LegRecord> m_LegRecord = new BindingList<LegRecord>();

        /// <summary>
        /// RestoreTransactionBaseXml runs before any data arrives and reads only the cached
        /// selected item, so the layouts and history visibility follow whatever item the cache
        /// holds at construction time.
        /// </summary>
        public MFDetailBook(BindingList<BaseObject> lBindingList, BaseObject lReqObject)
        {
            try
            {
                InitializeComponent();
                RestoreTransactionBaseXml();

                m_DataBind = lBindingList;
                if (lBindingList != null)
                {
                    // Removing before adding keeps exactly one subscription; removing a handler
                    // that was never attached has no effect.
                    m_DataBind.ListChanged -= new ListChangedEventHandler(m_DataBind_ListChanged);
                    m_DataBind.ListChanged += new ListChangedEventHandler(m_DataBind_ListChanged);
                }

                // Same remove-then-add pattern for Load, so MFDetailBook_Load runs once per Load
                // event.
                this.Load -= new EventHandler(MFDetailBook_Load);
                this.Load += new EventHandler(MFDetailBook_Load);
            }
            catch (System.Exception ex)
            {
                // Any exception, including one from InitializeComponent, is logged and swallowed,
                // so the caller still gets a control, possibly partly set up.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Sets the starting state of the sections: scheme information keeps its designer expanded
        /// state and loses its button, and the other three groups start collapsed with buttons.
        /// </summary>
        void MFDetailBook_Load(object sender, EventArgs e)
        {
            // Hiding the button means the scheme section can only be closed by expanding another
            // group, which the handler below does.
            laySchemeInfo.ExpandButtonVisible = false;

            layDetails.Expanded = false;
            layDetails.ExpandButtonVisible  = true;
            
            layInvBank.Expanded = false;
            layInvBank.ExpandButtonVisible = true;
            
            layBankHistory.Expanded = false;
            layBankHistory.ExpandButtonVisible = true;
            
            // Subscribed only after the initial collapses above, so those assignments cannot run
            // through txLayoutControl1_GroupExpandChanged.
            txLayoutControl1.GroupExpandChanged -= new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);
            txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);
        }

        /// <summary>
        /// Gives accordion behaviour: when a group expands, its own button is hidden and every
        /// other visible group is collapsed with its button shown again. Collapse events, including
        /// those raised by the assignments below, fail the Expanded test and do nothing.
        /// </summary>
        void txLayoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            try
            {
                // BeginUpdate defers relayout while several groups change; EndUpdate in the
                // finally block runs even when an exception is logged.
                txLayoutControl1.BeginUpdate();

                if (e.Group.Expanded == true)
                {
                    e.Group.ExpandButtonVisible = false;

                // Matching uses the Name strings set in the designer, so renaming a group means
                // updating these comparisons.
                if (e.Group.Name == "layBankHistory")
                    {
                        // Visible checks skip groups not shown, such as layBankHistory when
                        // RestoreTransactionBaseXml set it to Never for some payment modes.
                        if (layDetails.Visible == true)
                        {
                            layDetails.Expanded = false;
                            layDetails.ExpandButtonVisible = true;
                        }
                        if (layInvBank.Visible == true)
                        {
                            layInvBank.Expanded = false;
                            layInvBank.ExpandButtonVisible = true;
                        }
                        if (laySchemeInfo.Visible == true)
                        {
                            laySchemeInfo.Expanded = false;
                            laySchemeInfo.ExpandButtonVisible = true;
                        }
                    }

                    else if (e.Group.Name == "layDetails")
                    {
                        if (layBankHistory.Visible == true)
                        {
                            layBankHistory.Expanded = false;
                            layBankHistory.ExpandButtonVisible = true;
                        }
                        if (layInvBank.Visible == true)
                        {
                            layInvBank.Expanded = false;
                            layInvBank.ExpandButtonVisible = true;
                        }
                        if (laySchemeInfo.Visible == true)
                        {
                            laySchemeInfo.Expanded = false;
                            laySchemeInfo.ExpandButtonVisible = true;
                        }
                    }
                    else if (e.Group.Name == "layInvBank")
                    {
                        if (layBankHistory.Visible == true)
                        {
                            layBankHistory.Expanded = false;
                            layBankHistory.ExpandButtonVisible = true;
                        }
                        if (layDetails.Visible == true)
                        {
                            layDetails.Expanded = false;
                            layDetails.ExpandButtonVisible = true;
                        }
                        if (laySchemeInfo.Visible == true)
                        {
                            laySchemeInfo.Expanded = false;
                            laySchemeInfo.ExpandButtonVisible = true;
                        }
                    }
                    else if (e.Group.Name == "laySchemeInfo")
                    {
                        if (layBankHistory.Visible == true)
                        {
                            layBankHistory.Expanded = false;
                            layBankHistory.ExpandButtonVisible = true;
                        }
                        if (layDetails.Visible == true)
                        {
                            layDetails.Expanded = false;
                            layDetails.ExpandButtonVisible = true;
                        }
                        if (layInvBank.Visible == true)
                        {
                            layInvBank.Expanded = false;
                            layInvBank.ExpandButtonVisible = true;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                txLayoutControl1.EndUpdate();
            }
        }

        /// <summary>
        /// Runs on any kind of list change, adds and removals alike, and uses only item 0 of
        /// m_DataBind together with the cached selected item. When the list is empty nothing is
        /// rebound and the grids keep their previous data.
        /// </summary>
        void m_DataBind_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                if (m_DataBind.Count > 0)
                {
                    // This writes to the shared cached item, so later readers see "NA". A new
                    // MFDetailBook built afterwards then matches none of the PaymentMode branches
                    // in RestoreTransactionBaseXml, leaving layBankHistory at its designer
                    // visibility, and picks the online bank layout.
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == null)
                    {
                        CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode = "NA";
                    }
                    // Each ListChanged event fills new lists, bound below, so several change
                    // notifications do not show repeated rows in the scheme, bank and leg grids,
                    // and a list already bound is not changed off the UI thread.
                    m_SchemeDetails = new BindingList<OrdersDetail>();
                    // The scheme grid shows the cached selected item itself, not an entry of
                    // m_DataBind.
                    m_SchemeDetails.Add(CacheManager.CacheManager.IPOOrderBookSelectedItem);
                    if (InvokeRequired == true)
                    {
                        MethodInvoker lMethodInvoker1 = new MethodInvoker(() =>
                        txXtraVGrid1.DataSource = m_SchemeDetails);
                        this.Invoke(lMethodInvoker1);
                    }
                    else
                    {
                        txXtraVGrid1.DataSource = m_SchemeDetails;
                    }

                    // Item 0 is read as an OrdersDetail; any other type gives null and the
                    // accesses below end in the catch block.
                    OrdersDetail lOrdersDetail = m_DataBind[0] as OrdersDetail;

                    // Only the first AdditionalBankInfo is shown; with none, txXtraVGrid2 keeps
                    // whatever it was bound to before.
                    if (lOrdersDetail.AdditionalBankInfoList.Count > 0)
                    {
                        AdditionalBankInfo lAdditionalBankInfo = (AdditionalBankInfo)lOrdersDetail.AdditionalBankInfoList[0];
                        m_InvNBankDetails = new BindingList<AdditionalBankInfo>();
                        m_InvNBankDetails.Add(lAdditionalBankInfo);
                        if (InvokeRequired == true)
                        {
                            MethodInvoker lMethodInvoker1 = new MethodInvoker(() =>
                            txXtraVGrid2.DataSource = m_InvNBankDetails);
                            this.Invoke(lMethodInvoker1);
                        }
                        else
                        {
                            txXtraVGrid2.DataSource = m_InvNBankDetails;
                        }

                    }
                    
                    // lClone ends up referring to element 0 of OrdersLegRecordInfoList itself, so
                    // the display fields set on it below change that record inside the order.
                    LegRecord lRecord = null;
                    LegRecord lClone = null;

                    for (int lCtr = 0; lCtr < lOrdersDetail.OrdersLegRecordInfoList.Count; lCtr++)
                    {
                        lRecord = (LegRecord)lOrdersDetail.OrdersLegRecordInfoList[lCtr];

                        // An empty TxnSubType marks a single-leg record. Its display text is the
                        // quantity when BidQty > 0, otherwise BidPrice when that is > 0, otherwise
                        // "Entire Investment"; for example BidQty 0 and BidPrice 5000 shows
                        // BidPrice's ToString text.
                        if (lRecord.TxnSubType == "")
                        {
                            if (lRecord.BidQty > 0)
                            {
                                lRecord.BidQtyDisplay = lRecord.BidQty.ToString();
                            }
                            else if (lRecord.BidPrice > 0)
                            {
                                lRecord.BidQtyDisplay = lRecord.BidPrice.ToString();
                            }
                            else
                            {
                                lRecord.BidQtyDisplay = "Entire Investment";
                            }

                            lClone = (LegRecord)lOrdersDetail.OrdersLegRecordInfoList[0];
                        }
                        else
                        {
                            // For records with a sub type, leg 1 fills BidQtyDisplay and leg 2
                            // fills the "2" fields, using the same quantity, price, "Entire
                            // Investment" order.
                            if (lRecord.OrderLegNo == 1)
                            {
                                if (lRecord.BidQty > 0)
                                {
                                    lRecord.BidQtyDisplay = lRecord.BidQty.ToString();
                                }
                                else if (lRecord.BidPrice > 0)
                                {
                                    lRecord.BidQtyDisplay = lRecord.BidPrice.ToString();
                                }
                                else
                                {
                                    lRecord.BidQtyDisplay = "Entire Investment";
                                }
                            }
                            else if (lRecord.OrderLegNo == 2)
                            {
                                if (lRecord.BidQty > 0)
                                {
                                    lRecord.BidQtyDisplay2 = lRecord.BidQty.ToString();
                                }
                                else if (lRecord.BidPrice > 0)
                                {
                                    lRecord.BidQtyDisplay2 = lRecord.BidPrice.ToString();
                                }
                                else
                                {
                                    lRecord.BidQtyDisplay2 = "Entire Investment";
                                }
                                // Leg 2's folio and bid status are copied into its second-leg
                                // fields so they can be moved onto the first record below.
                                lRecord.FolioAccountNo2 = lRecord.FolioAccountNo;
                                lRecord.IpoBidStatus2 = lRecord.IpoBidStatus;
                            }
                            // After each record, the second-leg fields are copied onto element 0,
                            // so the single row shown in txXtraVGrid3 combines both legs. The
                            // values left there are those of the last record in the loop; with
                            // legs [leg 1, leg 2], leg 2's values end up on leg 1.
                            lClone = (LegRecord)lOrdersDetail.OrdersLegRecordInfoList[0];
                            lClone.FolioAccountNo2 = lRecord.FolioAccountNo2;
                            lClone.IpoBidStatus2 = lRecord.IpoBidStatus2;
                            lClone.BidQtyDisplay2 = lRecord.BidQtyDisplay2;
                        }

                    }
                    // With no leg records lClone is still null here; the exception goes to the
                    // catch block, so txGrid1 is not bound for this event.
                    lClone.ExchangeRefNo = CacheManager.CacheManager.IPOOrderBookSelectedItem.ExchangeRefNo;
                    m_LegRecord = new BindingList<LegRecord>();
                    m_LegRecord.Add(lClone);
                    if (InvokeRequired == true)
                    {
                        MethodInvoker lMethodInvoker1 = new MethodInvoker(() =>
                        txXtraVGrid3.DataSource = m_LegRecord);
                        this.Invoke(lMethodInvoker1);
                    }
                    else
                    {
                        txXtraVGrid3.DataSource = m_LegRecord;
                    }
                    // When both transfer lists have rows, the bank transfer list below is assigned
                    // last and replaces the online list in the history grid. Like the vertical
                    // grids, this assignment is marshalled to the UI thread.
                    if (lOrdersDetail.OnlineTransfer != null && lOrdersDetail.OnlineTransfer.OnlineTransferList.Count > 0)
                    {
                        // The lambda captures lOrdersDetail, so the list assigned is the one from
                        // this event even though the assignment runs on the UI thread.
                        if (InvokeRequired == true)
                        {
                            MethodInvoker lMethodInvoker1 = new MethodInvoker(() =>
                            txGrid1.DataSource = lOrdersDetail.OnlineTransfer.OnlineTransferList);
                            this.Invoke(lMethodInvoker1);
                        }
                        else
                        {
                            txGrid1.DataSource = lOrdersDetail.OnlineTransfer.OnlineTransferList;
                        }
                    }
                    if (lOrdersDetail.BankTransfer != null && lOrdersDetail.BankTransfer.BankTransferList.Count > 0)
                    {
                        if (InvokeRequired == true)
                        {
                            MethodInvoker lMethodInvoker1 = new MethodInvoker(() =>
                            txGrid1.DataSource = lOrdersDetail.BankTransfer.BankTransferList);
                            this.Invoke(lMethodInvoker1);
                        }
                        else
                        {
                            txGrid1.DataSource = lOrdersDetail.BankTransfer.BankTransferList;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure at any step leaves the grids bound before it updated and the later
                // ones unchanged for this event.
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Chooses saved layouts for the four grids from the cached item's PaymentMode and Side,
        /// and sets whether the Bank History section is shown. Called once from the constructor.
        /// </summary>
        private void RestoreTransactionBaseXml()
        {
            try
            {
                // Stays null for "Third Party Transfer", "Investment Account" and any unlisted
                // mode; File.Exists returns false for null, so txGrid1 keeps its designer layout.
                string lFilePath = null;

                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode != null)
                {
                    // Cheque and DD share the payment history layout, while Online Transfer uses
                    // the bank history layout; all three keep the Bank History section shown.
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Cheque")
                    {
                        lFilePath = CacheManager.CacheManager.GetLayoutFileName("RestoreMFPaymentHistory.xml");
                        layBankHistory.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    else if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Online Transfer")
                    {
                        lFilePath = CacheManager.CacheManager.GetLayoutFileName("RestoreMFBankHistory.xml");
                        layBankHistory.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    else if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Third Party Transfer")
                    {
                        layBankHistory.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    }
                    else if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "DD")
                    {
                        lFilePath = CacheManager.CacheManager.GetLayoutFileName("RestoreMFPaymentHistory.xml");
                        layBankHistory.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    }
                    else if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Investment Account")
                    {
                        layBankHistory.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;                       
                    }
                }
                else
                {
                    // With no payment mode, the Bank History section is hidden, and the Visible
                    // checks in the expand handler then skip it.
                    layBankHistory.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }

                if (File.Exists(lFilePath))
                {
                    txGrid1.RestoreLayout(lFilePath, null);
                }

                // The five sides listed share the PAPR layouts; Switch and STP each have their own
                // files. Any other side restores no vertical grid layout and leaves the designer
                // rows.
                if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "Purchase" || CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "Purchase Addition" || CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "Redeem" || CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "SIP" || CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "SWP")
                {
                    lFilePath = CacheManager.CacheManager.GetLayoutFileName("MFOBD_SchemeDetails_PAPR.xml");

                    if (File.Exists(lFilePath))
                    {
                        txXtraVGrid1.RestoreLayoutFromXml(lFilePath);
                    }

                    // Only Cheque uses the counter bank layout; every other value, DD and null
                    // included, uses the online bank layout, which Switch and STP always use.
                    if (CacheManager.CacheManager.IPOOrderBookSelectedItem.PaymentMode == "Cheque")
                    {
                        lFilePath = CacheManager.CacheManager.GetLayoutFileName("MFOBD_CounterBankDetails.xml");
                    }
                    else
                    {
                        lFilePath = CacheManager.CacheManager.GetLayoutFileName("MFOBD_OnlineBankDetails.xml");
                    }
                    if (File.Exists(lFilePath))
                    {
                        txXtraVGrid2.RestoreLayoutFromXml(lFilePath);
                    }


                    lFilePath = CacheManager.CacheManager.GetLayoutFileName("MFOBD_OrderDetails_PAPR.xml");

                    if (File.Exists(lFilePath))
                    {
                        txXtraVGrid3.RestoreLayoutFromXml(lFilePath);
                    }
                }
                else if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "Switch")
                {
                    lFilePath = CacheManager.CacheManager.GetLayoutFileName("MFOBD_SchemeDetails_Switch.xml");

                    if (File.Exists(lFilePath))
                    {
                        txXtraVGrid1.RestoreLayoutFromXml(lFilePath);
                    }

                    lFilePath = CacheManager.CacheManager.GetLayoutFileName("MFOBD_OnlineBankDetails.xml");

                    if (File.Exists(lFilePath))
                    {
                        txXtraVGrid2.RestoreLayoutFromXml(lFilePath);
                    }

                    lFilePath = CacheManager.CacheManager.GetLayoutFileName("MFOBD_OrderDetails_Switch.xml");

                    if (File.Exists(lFilePath))
                    {
                        txXtraVGrid3.RestoreLayoutFromXml(lFilePath);
                    }
                }
                else if (CacheManager.CacheManager.IPOOrderBookSelectedItem.Side == "STP")
                {
                    lFilePath = CacheManager.CacheManager.GetLayoutFileName("MFOBD_SchemeDetails_STP.xml");

                    if (File.Exists(lFilePath))
                    {
                        txXtraVGrid1.RestoreLayoutFromXml(lFilePath);
                    }

                    lFilePath = CacheManager.CacheManager.GetLayoutFileName("MFOBD_OnlineBankDetails.xml");

                    if (File.Exists(lFilePath))
                    {
                        txXtraVGrid2.RestoreLayoutFromXml(lFilePath);
                    }

                    lFilePath = CacheManager.CacheManager.GetLayoutFileName("MFOBD_OrderDetails_STP.xml");

                    if (File.Exists(lFilePath))
                    {
                        txXtraVGrid3.RestoreLayoutFromXml(lFilePath);
                    }
                }

                // Remove then add, so each grid has a single date-drawing handler even if this
                // method runs again.
                txXtraVGrid1.CustomDrawRowValueCell -= new CustomDrawRowValueCellEventHandler(txXtraVGrid_CustomDrawRowValueCell);
                txXtraVGrid2.CustomDrawRowValueCell -= new CustomDrawRowValueCellEventHandler(txXtraVGrid_CustomDrawRowValueCell);
                txXtraVGrid3.CustomDrawRowValueCell -= new CustomDrawRowValueCellEventHandler(txXtraVGrid_CustomDrawRowValueCell);

                txXtraVGrid1.CustomDrawRowValueCell += new CustomDrawRowValueCellEventHandler(txXtraVGrid_CustomDrawRowValueCell);
                txXtraVGrid2.CustomDrawRowValueCell += new CustomDrawRowValueCellEventHandler(txXtraVGrid_CustomDrawRowValueCell);
                txXtraVGrid3.CustomDrawRowValueCell += new CustomDrawRowValueCellEventHandler(txXtraVGrid_CustomDrawRowValueCell);

                // The grids are read-only here; an exception earlier in this method skips these
                // lines and the handler wiring above.
                txXtraVGrid1.OptionsBehavior.Editable = false;
                txXtraVGrid2.OptionsBehavior.Editable = false;
                txXtraVGrid3.OptionsBehavior.Editable = false;

            }
            catch (System.Exception ex)
            {
                FenbeNor.Utilities.Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Shared by all three vertical grids; it acts on any row named OrderDate in whichever grid
        /// raised the event. The cell text is read as a server time number, and only values above
        /// zero are converted to local time and shown as dd/MM/yyyy.
        /// </summary>
        void txXtraVGrid_CustomDrawRowValueCell(object sender, CustomDrawRowValueCellEventArgs e)
        {
            if (e.Row.Name == "OrderDate")
            {
                long DTime = 0;
                // TryParse leaves DTime at 0 for empty or non-numeric text, for example an already
                // formatted date, so such cells are drawn unchanged.
                long.TryParse(e.CellText, out DTime);

                if (DTime > 0)
                {
                    e.CellText = CacheManager.CacheManager.ConvertServerDateToLocal(DTime, null).ToString("dd/MM/yyyy");
                }
            }
        }

    }
}
