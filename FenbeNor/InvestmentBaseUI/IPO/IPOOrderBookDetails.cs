/*
 * Shows the details of one IPO order as four collapsible panels: order and DP info, address,
 * payment and bids. The constructor that takes a binding list subscribes to that list's
 * ListChanged event; on each change the first item is read as an OrdersDetail and its parts are
 * pushed into the child panels' grids, switching to the UI thread when needed. A
 * GroupExpandChanged handler keeps the panel groups acting as an accordion, and the bid panel's
 * OperationCompleted event is passed on through this control's own event.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenbeNor.InvestmentBaseUI.IPO;
using FenbeNor.BaseControls.Controls;
using FenbeNor.ObjectFactory;
using FenbeNor.ObjectFactory.Investments.Transactional;
using FenbeNor.Utilities;
using FenbeNor.CacheManager;
using FenbeNor.ObjectFactory.InvestorInfo;
using Dapfor.Net.Ui;
using DevExpress.XtraLayout.Utils;


namespace FenbeNor.InvestmentBaseUI.IPO
{
    public partial class IPOOrderBookDetails : UserControl
    {
        #region Public Properties

        /// <summary>
        /// Raised only by relaying the bid panel's event, so subscribers receive that panel's item
        /// and type unchanged; it is null while nobody has subscribed.
        /// </summary>
        public event OperationCompeled OperationCompleted;
        /// <summary>
        /// The parameterless constructor keeps this empty list, but the other constructor replaces
        /// it with the caller's list, which may be null.
        /// </summary>
        BindingList<BaseObject> _bindingSource = new BindingList<BaseObject>();      
        #endregion

        #region Private Methods
       
        /// <summary>
        /// Builds only the layout: no list, request object or handlers are attached, so the grids
        /// are never filled through this path.
        /// </summary>
        public IPOOrderBookDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller's list is shared, not copied: changes the caller makes to it drive the
        /// refresh in lBindingList_ListChanged.
        /// </summary>
        public IPOOrderBookDetails(BindingList<BaseObject> lBindingList, BaseObject lReqObject)
        {
            InitializeComponent();
            ipoBidDetail1.RequestObject = lReqObject;
            // Removing the handler before adding it leaves at most one subscription, so a relayed
            // event is never raised twice.
            ipoBidDetail1.OperationCompleted -= new OperationCompeled(ipoBidDetail1_OperationCompleted);
            ipoBidDetail1.OperationCompleted += new OperationCompeled(ipoBidDetail1_OperationCompleted);
            _bindingSource = lBindingList;
            // When the list is null, nothing subscribes to it, so the null field is never read by
            // the change handler.
            if (lBindingList != null)
            {
                _bindingSource.ListChanged -= new ListChangedEventHandler(lBindingList_ListChanged);
                _bindingSource.ListChanged += new ListChangedEventHandler(lBindingList_ListChanged);
            }

            this.txLayoutControl1.GroupExpandChanged -= new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);
            this.txLayoutControl1.GroupExpandChanged += new DevExpress.XtraLayout.Utils.LayoutGroupEventHandler(txLayoutControl1_GroupExpandChanged);

            // The bids group starts as the only open panel; the other three start collapsed.
            this.layOrderandDPInfo.Expanded = false;
            this.layAddressInformation.Expanded = false;
            this.layPaymentDetails.Expanded = false;
            this.layBidDetails.Expanded = true;
        }

        /// <summary>
        /// When a group is expanded, its own expand button is hidden so it cannot be collapsed
        /// directly, and every other visible group is collapsed with its button shown. For example,
        /// expanding Payment Details while Bid Details is open hides Payment's button and collapses
        /// Bid Details, so one group stays open. Collapses are ignored: if they raise this event
        /// again, the Expanded check skips them.
        /// </summary>
        private void txLayoutControl1_GroupExpandChanged(object sender, DevExpress.XtraLayout.Utils.LayoutGroupEventArgs e)
        {
            try
            {
                // BeginUpdate batches all the expand changes into one relayout; the finally block
                // makes sure EndUpdate runs even after a logged exception.
                this.txLayoutControl1.BeginUpdate();
                if (e.Group.Expanded)
                {
                    e.Group.ExpandButtonVisible = false;
                    // The cases match the group Name strings set in the designer; a renamed group
                    // falls through to default and no other group is collapsed.
                    switch (e.Group.Name)
                    {
                        case "layOrderandDPInfo":
                            // Hidden groups are left as they are, so a group hidden elsewhere
                            // keeps its expanded state.
                            if (this.layAddressInformation.Visible)
                            {
                                this.layAddressInformation.Expanded = false;
                                this.layAddressInformation.ExpandButtonVisible = true;
                            }
                            if (this.layPaymentDetails.Visible)
                            {
                                this.layPaymentDetails.Expanded = false;
                                this.layPaymentDetails.ExpandButtonVisible = true;
                            }
                            if (this.layBidDetails.Visible)
                            {
                                this.layBidDetails.Expanded=false;
                                this.layBidDetails.ExpandButtonVisible=true;
                            }
                            break;
                        case "layAddressInformation":
                            if (this.layOrderandDPInfo.Visible)
                            {
                                this.layOrderandDPInfo.Expanded = false;
                                this.layOrderandDPInfo.ExpandButtonVisible = true;
                            }
                            if (this.layPaymentDetails.Visible)
                            {
                                this.layPaymentDetails.Expanded = false;
                                this.layPaymentDetails.ExpandButtonVisible = true;
                            }
                            if (this.layBidDetails.Visible)
                            {
                                this.layBidDetails.Expanded = false;
                                this.layBidDetails.ExpandButtonVisible = true;
                            }
                            break;
                        case "layPaymentDetails":
                            if (this.layOrderandDPInfo.Visible)
                            {
                                this.layOrderandDPInfo.Expanded = false;
                                this.layOrderandDPInfo.ExpandButtonVisible = true;
                            }
                            if (this.layAddressInformation.Visible)
                            {
                                this.layAddressInformation.Expanded = false;
                                this.layAddressInformation.ExpandButtonVisible = true;
                            }
                            if (this.layBidDetails.Visible)
                            {
                                this.layBidDetails.Expanded = false;
                                this.layBidDetails.ExpandButtonVisible = true;
                            }
                            break;
                        case "layBidDetails":
                            if (this.layOrderandDPInfo.Visible)
                            {
                                this.layOrderandDPInfo.Expanded = false;
                                this.layOrderandDPInfo.ExpandButtonVisible = true;
                            }
                            if (this.layAddressInformation.Visible)
                            {
                                this.layAddressInformation.Expanded = false;
                                this.layAddressInformation.ExpandButtonVisible = true;
                            }
                            if (this.layPaymentDetails.Visible)
                            {
                                this.layPaymentDetails.Expanded = false;
                                this.layPaymentDetails.ExpandButtonVisible = true;
                            }
                            break;
                        default:
                            break;
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                this.txLayoutControl1.EndUpdate();
            }
        }

        private void ipoBidDetail1_OperationCompleted(BaseObject Item, String Type)
        {
            if (OperationCompleted != null)
            {
                OperationCompleted(Item, Type);
            }
        }

        #endregion

        #region Private Events

        /// <summary>
        /// Runs for every kind of list change but reads only item 0. When the list is empty nothing
        /// is rebound, so the grids keep showing the previous order.
        /// </summary>
        private void lBindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                BindingList<OrdersDetail> _DB = new BindingList<OrdersDetail>();
                BindingList<JointDPDetailInfo> _AddressInfo = new BindingList<JointDPDetailInfo>();
                BindingList<OrdersDetail> _SelectedItem = new BindingList<OrdersDetail>();
                if (_bindingSource.Count > 0)
                {
                    // If item 0 is not an OrdersDetail, the cast yields null and the first member
                    // access throws, which the catch below logs.
                    OrdersDetail ItemDetails = _bindingSource[0] as OrdersDetail;
                    // The payment and bid bindings are grouped so that a single Invoke moves them
                    // all to the UI thread. The transfer grids are rebound only when their lists
                    // have entries, so an order with no bank or online transfers leaves the old
                    // rows in those grids.
                    MethodInvoker lBindPaymentAndBid = () =>
                    {
                        this.ipoOrderPaymentDetail1.DataBind = ItemDetails.OrdersDetailInfoList;
                        if (ItemDetails.BankTransfer !=null && ItemDetails.BankTransfer.BankTransferList.Count > 0)
                            this.ipoOrderPaymentDetail1.ChequeDDDetails.DataSource = ItemDetails.BankTransfer.BankTransferList;
                        if (ItemDetails.OnlineTransfer != null && ItemDetails.OnlineTransfer.OnlineTransferList.Count > 0)
                            this.ipoOrderPaymentDetail1.OnlineDetails.DataSource = ItemDetails.OnlineTransfer.OnlineTransferList;
                        this.ipoBidDetail1.IPOBidDetails.DataSource = ItemDetails.OrdersLegRecordInfoList;
                    };
                    // When the change is raised off the UI thread, Invoke runs the binding on the
                    // UI thread and blocks until it finishes, so the steps below see the panels
                    // already updated.
                    if (InvokeRequired)
                    {
                        Invoke(lBindPaymentAndBid);
                    }
                    else
                    {
                        lBindPaymentAndBid();
                    }
                    _DB.Add(ItemDetails);
                    // Only the first joint DP entry is used; an empty list throws here, after the
                    // payment and bid panels have already been rebound.
                    JointDPDetailInfo lAddressObj = ItemDetails.JointDPDetailInfoList[0] as JointDPDetailInfo;
                    // The client name is written into the shared entry object itself, so the
                    // change is also visible anywhere else that object is referenced.
                    lAddressObj.ClientName = ItemDetails.ClientName;
                    _AddressInfo.Add(lAddressObj);
                    // The cutoff flag is copied into the globally cached selected item, which is
                    // then the single row shown in the order info grid.
                    CacheManager.CacheManager.IPOOrderBookSelectedItem.CuttofFlag = lAddressObj.CutoffFlag;
                    _SelectedItem.Add(CacheManager.CacheManager.IPOOrderBookSelectedItem);
                    // Each of the three grid assignments is marshalled separately, in order: order
                    // info, then DP info, then address.
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() => this.ipoOrderandDPInfo1.XtraVGrid_IPOOrderInfo.DataSource = _SelectedItem));
                    }
                    else
                    {
                        this.ipoOrderandDPInfo1.XtraVGrid_IPOOrderInfo.DataSource = _SelectedItem;
                    }
                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() => this.ipoOrderandDPInfo1.XtraVGrid_IPODPInfo.DataSource = _DB));
                    }
                    else
                    {
                        this.ipoOrderandDPInfo1.XtraVGrid_IPODPInfo.DataSource = _DB;
                    }

                    if (InvokeRequired)
                    {
                        Invoke((MethodInvoker)(() => this.addressInformation1.XtraVGrid.DataSource = _AddressInfo));
                    }
                    else
                    {
                        this.addressInformation1.XtraVGrid.DataSource = _AddressInfo;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is only logged. Grids bound before the failure keep their new data
                // and the rest keep their old data.
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        private void ipoOrderPaymentDetail1_Load(object sender, EventArgs e)
        {

        }

        private void ipoBidDetail1_Load(object sender, EventArgs e)
        {

        }

        #endregion

    }
}
